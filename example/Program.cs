using UnityEngine;

Scenes.BoardAddress = args.Length > 0 ? args[0] : Scenes.BoardAddress;
Host.SceneLoader = Scenes.Load;
Application.LoadLevel("Menu");
Host.Run(3);
