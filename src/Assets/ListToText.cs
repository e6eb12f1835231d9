/*
 * Appends a line reading Test to RecordMusic/1.txt under the persistent data path, creating the
 * folder first.
 */
using UnityEngine;
using System.IO;

public class ListToText : MonoBehaviour {

    string path;

    public void Yaz()
    {
        path = Application.persistentDataPath + "/RecordMusic/1.txt";
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        StreamWriter writer = new StreamWriter(path, true);
        writer.WriteLine("Test");
        writer.Close();
    }
}
