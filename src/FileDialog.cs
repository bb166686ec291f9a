using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;


public class FileDialog : MonoBehaviour
{
    public static FileDialog instance;

    /// <summary>
    /// The first instance wins; later ones are not assigned, and the static dialog methods route
    /// their coroutines through instance.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public static void LoadPortraitDialog(int Wahl)
    {
        Debug.Log("Wahl"+Wahl);
        OpenFileName ofn = new OpenFileName();
        ofn.structSize = Marshal.SizeOf(ofn);
        ofn.filter = "All Files\0*.*\0\0";
        // The buffer length given to the native dialog is set by this string's size, so the
        // selected path is limited to 256 characters.
        ofn.file = new string(new char[256]);
        ofn.maxFile = ofn.file.Length;
        ofn.fileTitle = new string(new char[64]);
        ofn.maxFileTitle = ofn.fileTitle.Length;
        ofn.initialDir = Application.dataPath;
        ofn.title = Sprache.Text(56);
        ofn.defExt = "JPG";
        ofn.flags = 0x00080000 | 0x00001000 | 0x00000800 | 0x00000200 | 0x00000008; //OFN_EXPLORER|OFN_FILEMUSTEXIST|OFN_PATHMUSTEXIST| OFN_ALLOWMULTISELECT|OFN_NOCHANGEDIR
        if (DllTest.GetOpenFileName(ofn))
        {
            // The static method needs a MonoBehaviour to run the coroutine, so instance must exist
            // in the scene.
            instance.StartCoroutine(instance.LoadPortait(ofn.file,Wahl));
            Debug.Log("Selected file with full path: {0}" + ofn.file);
        }
    }

    IEnumerator LoadPortait(string fileName, int Wahl)
    {
        LoadTexture.LoadingPortraits = true;
        string name = Path.GetFileName(fileName);
        var url = Application.dataPath + "/../welt/Portraits/" + name;
        Debug.Log("Copy " + fileName + "to " + url + "");
        // Copying must finish before the reload, or the new file would be missing from the
        // portrait list.
        yield return StartCoroutine(CopyFile(fileName, url));
        // The old portrait is deleted only when the copy exists and only for slots above 15 that
        // hold a real name; an empty or single-space name means the slot is empty.
        if (File.Exists(url) && Wahl > 15 && GUI_Token.instance.PotraitsNamen[Wahl] != "" && GUI_Token.instance.PotraitsNamen[Wahl] != " ")
        {
            HF.DeleteFile(GUI_Token.instance.PotraitsNamen[Wahl]);
        }
        // The reload must complete before StartPortrait reads the portraits.
        yield return StartCoroutine(LoadTexture.instance.ReLoadPotraits());
        SpielerStartSchirm.instance.StartPortrait();
        yield return null;
    }

    public static void LoadGameDialog()
    {
        OpenFileName ofn = new OpenFileName();
        ofn.structSize = Marshal.SizeOf(ofn);
        ofn.filter = "All Files\0*.*\0\0";
        ofn.file = new string(new char[256]);
        ofn.maxFile = ofn.file.Length;
        ofn.fileTitle = new string(new char[64]);
        ofn.maxFileTitle = ofn.fileTitle.Length;
        ofn.initialDir = Application.dataPath;
        ofn.title = Sprache.Text(9);
        ofn.defExt = "sav";
        ofn.flags = 0x00080000 | 0x00001000 | 0x00000800 | 0x00000200 | 0x00000008; //OFN_EXPLORER|OFN_FILEMUSTEXIST|OFN_PATHMUSTEXIST| OFN_ALLOWMULTISELECT|OFN_NOCHANGEDIR
        if (DllTest.GetOpenFileName(ofn))
        {
            Debug.Log("Selected file with full path: {0}" + ofn.file);
        }
    }

    public static void SaveGameDialog()
    {
        // This uses the open-file dialog with the same flags as loading, except
        // file-must-exist.
        OpenFileName ofn = new OpenFileName();
        ofn.structSize = Marshal.SizeOf(ofn);
        ofn.filter = "All Files\0*.*\0\0";
        ofn.file = new string(new char[256]);
        ofn.maxFile = ofn.file.Length;
        ofn.fileTitle = new string(new char[64]);
        ofn.maxFileTitle = ofn.fileTitle.Length;
        ofn.initialDir = Application.dataPath;
        ofn.title = Sprache.Text(504);
        ofn.defExt = "sav";
        ofn.flags = 0x00080000 | 0x00000800 | 0x00000200 | 0x00000008; //OFN_EXPLORER|OFN_PATHMUSTEXIST| OFN_ALLOWMULTISELECT|OFN_NOCHANGEDIR
        if (DllTest.GetOpenFileName(ofn))
        {
            Debug.Log("Selected file with full path: {0}" + ofn.file);
        }
    }

    IEnumerator CopyFile(string from, string to)
    {
        // First we load the file from its place on the computer as raw bytes using Unity3D's WWW class.
        WWW www = new WWW("file://" + from);
        // Polls once per frame until the read completes. A failed read still ends the loop, and
        // nothing is then written out.
        while (!www.isDone)
        {
            yield return null;
        }
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("Copy failed: " + www.error);
            yield break;
        }
        Debug.Log("Done downloading");
        // Get the raw bytes from the downloaded file.
        var bytes = www.bytes;
        Debug.Log(string.Format("Unity HERE lenght:: {0}", www.bytes.Length));
        // and write these bytes to a file.
        System.IO.File.WriteAllBytes(to, bytes);
    }
}
