using UnityEngine;
using System.IO;

public class TakeScreenshot : MonoBehaviour {

	private int screenshotCount;
	void Update () {
		if (Input.GetKeyDown(KeyCode.Return))
		{
			string fileName;
			// Raises the counter until the name is free, so an existing file is never overwritten.
			// The count starts at 0 on each run, so later runs probe from screenshot1.png again.
			do
			{
				++screenshotCount;
				fileName = "screenshot" + screenshotCount + ".png";
				// verifies if your file doesn't override you file
			} while(File.Exists(fileName));
			// The second argument is a supersize factor; 6 saves the capture at six times the
			// screen resolution.
			Application.CaptureScreenshot(fileName, 6);
		}
	}
}
