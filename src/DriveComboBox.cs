/*
 * Holds the data behind drive list entries. ComboItem pairs a display string with a color, and
 * DriveProperties gathers one drive's name, DriveInfo, readiness flag, reason code, root folder,
 * list entry and thread in public fields that callers read and set directly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

public class ComboItem
{
    public String _str;
    public Color _color;

    public ComboItem()
    {
        _str = "";
        _color = Color.White;
    }

    /// <summary>
    /// Copies both fields, so the new item can be renamed or recolored without touching the one it
    /// came from.
    /// </summary>
    public ComboItem(ComboItem comboItem)
    {
        _str = comboItem._str;
        _color = comboItem._color;
    }

    public ComboItem(String str, Color color)
    {
        _str = str;
        _color = color;
    }

    /// <summary>
    /// List controls show an item by calling ToString, so the item displays as its string.
    /// </summary>
    public override string ToString()
    {
        return _str;
    }
}


public class DriveProperties
{
    public String _driveName;
    public DriveInfo _drive;
    public bool _driveReady;
    public int _reason;
    public DirectoryInfo _rootDirectory;
    public ComboItem _comboItem;
    public Thread _thread;

    public DriveProperties()
    {
        _driveName = null;
        _drive = null;
        _driveReady = false;
        _reason = 0;
        _rootDirectory = null;
        // The default entry has a null string and a light gray color, so ToString gives null until
        // a name is set.
        _comboItem = new ComboItem(null, Color.LightGray);
        _thread = null;
    }

    public DriveProperties(String driveName, DriveInfo drive, Boolean driveReady, int reason,
                            DirectoryInfo rootDirectory, ComboItem comboItem, Thread Thread)
    {
        _driveName = driveName;
        _drive = drive;
        _driveReady = driveReady;
        _reason = reason;
        _rootDirectory = rootDirectory;
        _comboItem = comboItem;
        _thread = Thread;
    }
}
