/*
 * Pairs a username with an integer score, copied by value as a struct.
 */
using UnityEngine.Networking;
using UnityEngine;
using UnityEngine.UI;

public struct Highscore {
    public string username;
    public int score;

    public Highscore(string _username, int _score) {
        username = _username;
        score = _score;
    }
}
