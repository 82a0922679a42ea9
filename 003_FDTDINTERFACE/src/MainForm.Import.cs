/*
 * Imports a surface model from a DXF, STL or FDO text file chosen by the user, and the import
 * replaces the model already loaded. importMenu_Click shows an options dialog that sets coordinate
 * rounding (readDigit) and name trimming (readUnderbar), then picks a parser by file extension.
 * Each parser builds four-corner RecSurf faces, converts them to the form's length unit and
 * appends them to surfList with a numbered SurfListListBox row, while each new name becomes a
 * matList entry, a MatListListBox row and a matConstList entry. DXF is read as group-code/value
 * line pairs, with block definitions, block inserts (cached through blockFaces and copyFace),
 * 3DFACE entities and polyface-mesh polylines handled. A successful read updates the save
 * commands, file name, title, lists and camera; a caught read error clears the model and shows a
 * message.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs the whole import on the UI thread in a fixed order: file dialog, options dialog,
        /// then one of three parsers. Cancelling either dialog returns before any parser branch, so
        /// statusInitialize is never reached and the current model stays as it was. Every parser
        /// follows the same shape: close the view, clear the model, append faces and materials,
        /// then on success update save state, title and display.
        /// </summary>
        private void importMenu_Click(object sender, EventArgs e)
        {
            //「開く」ダイアログを表示する
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //OKボタンがクリックされたとき、選択されたファイル名を取得する
                string openFileName;
                // openFileName is used only for the extension test. The readers below open
                // openFileDialog1.FileName directly, which holds the same path.
                openFileName = openFileDialog1.FileName;
                int openSlashPosit;
                // The extension is taken from the last '.', dot included. Example: "a.b.STL" →
                // ".STL". It is compared in all-lower or all-upper case only.
                openSlashPosit = openFileName.LastIndexOf('.');
                string openFileType;
                // The substring runs from the dot to the end, so its length is Length minus the
                // dot's position. Example: "C:\m\part.stl" has 13 characters with the last '.' at
                // 9, giving Substring(9, 4) = ".stl".
                openFileType = openFileName.Substring(openSlashPosit, openFileName.Length - openSlashPosit);
                // A new options dialog is made for every import. Its readDigit and readUnderbar
                // are read only after it closes, and they control rounding and name trimming in
                // all three parsers.
                ImportOpenDialog ImportOpenWin = new ImportOpenDialog();
                // The import dialog is set to the form's current unit before it is shown, with 0 =
                // µm, 1 = mm and 2 = m.
                if (unitLength == 0)
                {
                    // The calls only set the dialog's unit to match the form. The coordinates
                    // themselves are converted later, face by face, from unitLength and not from
                    // the dialog.
                    ImportOpenWin.unitLengthChangeMicrom();
                }
                else if (unitLength == 1)
                {
                    //単位長変更
                    ImportOpenWin.unitLengthChangeMm();     //mm
                }
                else if (unitLength == 2)
                {
                    // A unitLength other than 0, 1 or 2 makes none of these calls, so the dialog
                    // keeps whatever unit it starts with.
                    ImportOpenWin.unitLengthChangeM();      //m
                }
                // ShowDialog(this) is modal with the form as owner, so the code below runs only
                // after the options dialog closes. Its result is then read from the dialog's
                // DialogResult property.
                ImportOpenWin.ShowDialog(this);
                // Nothing is read or cleared unless the import options dialog returns OK.
                if (ImportOpenWin.DialogResult == DialogResult.OK)
                {
                    // An extension that matches none of the three branches, such as ".Dxf" or
                    // ".obj", leads to no read and no change to the model, even though both
                    // dialogs returned OK.
                    if (openFileType == ".dxf" || openFileType == ".DXF")
                    {
                        // This outer try reports only an IOException raised while the StreamReader
                        // is being created. IOExceptions raised during parsing are taken first by
                        // the inner handlers.
                        try
                        {
                            // Every format is read as Shift_JIS text.
                            using (StreamReader sr = new StreamReader(openFileDialog1.FileName, System.Text.Encoding.GetEncoding("Shift_JIS")))
                            {
                                // Any of the four exception types caught below stops the parse
                                // wherever it is thrown. The handler then clears everything added
                                // so far, so the model is never left half imported by these
                                // errors.
                                try
                                {
                                    // The status text is set before the view is closed and the
                                    // model cleared. On success it is replaced by the "completed"
                                    // text once the lists are updated.
                                    statusLabel.Text = "Reading dxf file";
                                    // The 3D view is closed before the lists change and reopened
                                    // only after a full successful read.
                                    closeDXFDisp();
                                    // The current model is cleared first, so an import replaces it
                                    // rather than adding to it.
                                    statusInitialize();
                                    // sname carries the current material name across entities. It
                                    // is set by a block's group 2 and by group 8 of a 3DFACE or
                                    // top-level POLYLINE, and it is read whenever a face is built.
                                    // An entity without its own name group therefore reuses the
                                    // previous entity's name, and before any name has been read it
                                    // is null.
                                    string sname = null;
                                    // Both values are overwritten before every parsed face is
                                    // built, from the material's position in matList, so these
                                    // initial zeros never reach a new RecSurf.
                                    int surfMatList_index = 0, intcolor = 0;
                                    // The faces of each inserted block as the block defines them,
                                    // so that a block inserted again is placed as a copy.
                                    Dictionary<string, List<RecSurf>> blockFaces = new Dictionary<string, List<RecSurf>>();
                                    #region dxfファイル読み込み
                                    // Both start empty so the first pass falls to the skip branch
                                    // and reads the first pair.
                                    string tString = "";
                                    string cString = "";
                                    // Each pass examines the current pair, where tString is the
                                    // group-code line and cString the value line. The pass then
                                    // either consumes a whole entity or reads one more pair.
                                    // Branches that stop on a group 0 leave that pair in place, so
                                    // the next pass can match it as the start of a new entity.
                                    while (true)
                                    {
                                        //EOFまできたら終了
                                        if (tString.Trim() == "0" && cString.Trim() == "EOF")
                                        {
                                            // 0/EOF is the normal way out of the loop. Everything
                                            // after the loop (save state, title, display) runs
                                            // only when this break is reached.
                                            break;
                                        }
                                        #region BLOCKの場合
                                        // Group 100 subclass markers pick the branch. A block body
                                        // is parsed until AcDbBlockEnd, and its polyface faces are
                                        // named after the block.
                                        if (tString.Trim() == "100" && cString.Trim() == "AcDbBlockBegin")
                                        {
                                            // Reads pairs until the block end marker. Inside a
                                            // block only a group 2 name and 0/POLYLINE entities
                                            // are acted on. Other entities in the block, 3DFACE
                                            // included, are read past without building faces.
                                            while (true)
                                            {
                                                tString = sr.ReadLine();
                                                cString = sr.ReadLine();
                                                // The end marker is tested only on the pair freshly
                                                // read at the top of this loop, before the name and
                                                // POLYLINE checks.
                                                if (tString.Trim() == "100" && cString.Trim() == "AcDbBlockEnd")
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    // Only the group code line is trimmed for matching.
                                                    // The value line is trimmed where it is used.
                                                    if (tString.Trim() == "2")
                                                    {
                                                        // Inside a block, group 2 is the block name, and it
                                                        // becomes the material name for every face in the
                                                        // block.
                                                        sname = cString.Trim();
                                                        if (ImportOpenWin.readUnderbar == true)
                                                        {
                                                            // With readUnderbar set, everything up to and
                                                            // including the first '_' is dropped. Example:
                                                            // "A_Copper" → "Copper". A name with no '_' is kept
                                                            // whole, since IndexOf gives -1 and +1 gives 0.
                                                            sname = sname.Substring(sname.IndexOf('_') + 1).Trim();
                                                        }
                                                        // Moves past the name pair so the checks below see
                                                        // the next group.
                                                        tString = sr.ReadLine();
                                                        cString = sr.ReadLine();
                                                    }
                                                    // The pair tested here is either the one read at the
                                                    // top of the loop or, right after a name, the pair
                                                    // that follows the name.
                                                    if (tString.Trim() == "0")
                                                    {
                                                        // Only POLYLINE entities inside a block are expanded
                                                        // into faces. The polyline's own header groups are
                                                        // read past, so these faces are named after the
                                                        // block, not after their layer.
                                                        if (cString.Trim() == "POLYLINE")
                                                        {
                                                            // Skips header pairs until group 70. Its value, the
                                                            // polyline flag, is left in cString for the test
                                                            // below.
                                                            while (true)
                                                            {
                                                                tString = sr.ReadLine();
                                                                cString = sr.ReadLine();
                                                                // The loop stops at the first group 70, so any
                                                                // header groups that follow it are met later by the
                                                                // vertex loop's skip branch.
                                                                if (tString.Trim() == "70")
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                            // Flag 64 on the POLYLINE header means a polyface
                                                            // mesh. Any other polyline is skipped without
                                                            // building surfaces.
                                                            if (cString.Trim() == "64")
                                                            {
                                                                // pt_list collects this mesh's position vertices in
                                                                // file order, and face records index into it. It is
                                                                // created anew for each polyline, so a face can only
                                                                // refer to vertices of its own mesh.
                                                                List<Point3D> pt_list = new List<Point3D>();

                                                                // Reads the pair after the flag. The loop below
                                                                // skips non-zero pairs until it lands on a group 0.
                                                                tString = sr.ReadLine();
                                                                cString = sr.ReadLine();
                                                                // Dispatches on group 0 entities: SEQEND ends the
                                                                // mesh, VERTEX is parsed, and a non-zero pair is
                                                                // skipped by the else branch. The pair that ends one
                                                                // VERTEX is tested here directly as the next entity.
                                                                while (true)
                                                                {
                                                                    #region 座標リスト取得
                                                                    if (tString.Trim() == "0")
                                                                    {
                                                                        // SEQEND ends the mesh. Faces have already been
                                                                        // added one by one as their records were read, so
                                                                        // nothing further is built here.
                                                                        if (cString.Trim() == "SEQEND")
                                                                        {
                                                                            break;
                                                                        }
                                                                        if (cString.Trim() == "VERTEX")
                                                                        {
                                                                            // The coordinates start at 0, so a vertex without a
                                                                            // group 20 or 30 takes 0 on that axis.
                                                                            double[] VERTEX = new double[3];
                                                                            // Holds the group 71–74 face indices. Slots 0–2 stay
                                                                            // 0 unless their groups appear, and slot 3 is seeded
                                                                            // with the marker below.
                                                                            int[] VERTEX_level = new int[4];
                                                                            // The vertex flag from group 70. It stays 0 when
                                                                            // there is no group 70, which matches neither 128
                                                                            // nor 192, so such a vertex is read and dropped.
                                                                            int VERTEX_level_num = 0;
                                                                            // Seeded before parsing so the face code can tell a
                                                                            // triangle from a quad. It must be reset for every
                                                                            // VERTEX, because the array is new each time.
                                                                            VERTEX_level[3] = 99999;
                                                                            #region 頂点リストの読み取り
                                                                            // Reads this vertex's groups until the next group 0.
                                                                            // Groups not listed here, such as 8 or 100, are read
                                                                            // and ignored.
                                                                            while (true)
                                                                            {
                                                                                tString = sr.ReadLine();
                                                                                cString = sr.ReadLine();
                                                                                // Parsing follows the current culture's number
                                                                                // format, as double.Parse does without a provider. A
                                                                                // value it cannot read raises FormatException, which
                                                                                // is reported as #9.
                                                                                if (tString.Trim() == "10")
                                                                                {
                                                                                    if (ImportOpenWin.readDigit == 0)
                                                                                    {
                                                                                        VERTEX[0] = double.Parse(cString.Trim());
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // readDigit - 1 is the number of decimal places
                                                                                        // kept. Example: readDigit 3 gives 10^2, so 1.23456
                                                                                        // → Round(123.456) = 123 → 1.23; readDigit 1 rounds
                                                                                        // to whole units. Math.Round defaults to
                                                                                        // round-half-to-even, so 2.5 → 2. readDigit 0 means
                                                                                        // no rounding.
                                                                                        VERTEX[0] = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                                                    }
                                                                                }
                                                                                else if (tString.Trim() == "20")
                                                                                {
                                                                                    if (ImportOpenWin.readDigit == 0)
                                                                                    {
                                                                                        VERTEX[1] = double.Parse(cString.Trim());
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        VERTEX[1] = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                                                    }
                                                                                }
                                                                                else if (tString.Trim() == "30")
                                                                                {
                                                                                    if (ImportOpenWin.readDigit == 0)
                                                                                    {
                                                                                        VERTEX[2] = double.Parse(cString.Trim());
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        VERTEX[2] = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                                                    }
                                                                                }
                                                                                else if (tString.Trim() == "70")
                                                                                {
                                                                                    // The flag is parsed as an integer, so a value such
                                                                                    // as "128.0" raises FormatException (#9).
                                                                                    VERTEX_level_num = int.Parse(cString.Trim());
                                                                                }
                                                                                else if (tString.Trim() == "71")
                                                                                {
                                                                                    // Group 71 gives the first corner of a face record.
                                                                                    // A negative value keeps only its magnitude later,
                                                                                    // through Abs.
                                                                                    VERTEX_level[0] = int.Parse(cString.Trim());
                                                                                }
                                                                                else if (tString.Trim() == "72")
                                                                                {
                                                                                    VERTEX_level[1] = int.Parse(cString.Trim());
                                                                                }
                                                                                else if (tString.Trim() == "73")
                                                                                {
                                                                                    VERTEX_level[2] = int.Parse(cString.Trim());
                                                                                }
                                                                                else if (tString.Trim() == "74")
                                                                                {
                                                                                    // A real group 74 value replaces the 99999 marker. A
                                                                                    // value of 0 is handled like the marker, so the face
                                                                                    // becomes a triangle.
                                                                                    VERTEX_level[3] = int.Parse(cString.Trim());
                                                                                }
                                                                                else if (tString.Trim() == "0")
                                                                                {
                                                                                    break;
                                                                                }
                                                                            }
                                                                            #endregion
                                                                            Point3D pt;
                                                                            // In a polyface mesh a vertex flag of 128 alone is a
                                                                            // face record, whose 71–74 values point at earlier
                                                                            // vertices. Flag 192 (128 + 64) is a position vertex
                                                                            // and is appended to pt_list. Any other flag is read
                                                                            // and dropped.
                                                                            if (VERTEX_level_num == 128)
                                                                            {
                                                                                // This is the name's position in matList, or -1 if
                                                                                // the name has not been added yet. The lookup comes
                                                                                // before AddStringList below, so the first face with
                                                                                // a new name always takes the -1 branch.
                                                                                int mat_num = matList.FindIndexStringList(sname);

                                                                                if (mat_num != -1)
                                                                                {
                                                                                    // The colour and list index cycle through 7 entries
                                                                                    // of colorTrans, keyed by the material's position.
                                                                                    // Example: material 9 → 9 % 7 = 2.
                                                                                    int division = mat_num % 7;
                                                                                    // division is always 0–6 here, so colorTrans must
                                                                                    // hold at least seven entries.
                                                                                    intcolor = colorTrans[division];
                                                                                    surfMatList_index = division;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // A name not yet in matList uses the count before it
                                                                                    // is added, which is the position this new name will
                                                                                    // be given in the display sequence.
                                                                                    int division = matList.Count % 7;
                                                                                    // Example: with 7 names already listed, a new eighth
                                                                                    // name gets 7 % 7 = 0, the same colour and slot as
                                                                                    // the first material.
                                                                                    intcolor = colorTrans[division];
                                                                                    surfMatList_index = division;
                                                                                }
                                                                                // Both branches below always construct a RecSurf, so
                                                                                // the normal test after them never sees null.
                                                                                RecSurf newsurf = null;
                                                                                // 99999 is the "no fourth index" marker set before
                                                                                // the vertex was read. Any real group 74 value
                                                                                // replaces it.
                                                                                if (VERTEX_level[3] == 99999 || VERTEX_level[3] == 0)
                                                                                {
                                                                                    // Face indices from groups 71–74 are 1-based into
                                                                                    // pt_list. In DXF a negative index marks an
                                                                                    // invisible edge, so Abs drops the sign before the
                                                                                    // -1 shifts it to a 0-based index. Example: -3 gives
                                                                                    // pt_list[2].
                                                                                    Point3D newsurf_pt0 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[0]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[0]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[0]) - 1].z);
                                                                                    // Each corner is a new Point3D built from the listed
                                                                                    // vertex's coordinates, so a face shares no Point3D
                                                                                    // with pt_list or with other faces that use the same
                                                                                    // vertex.
                                                                                    Point3D newsurf_pt1 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[1]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[1]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[1]) - 1].z);
                                                                                    // Face indices must refer to vertices read earlier
                                                                                    // in the same mesh. After Abs and -1, the value must
                                                                                    // lie from 0 to pt_list.Count - 1.
                                                                                    Point3D newsurf_pt2 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[2]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].z);
                                                                                    // A triangular face has no group 74, so the sentinel
                                                                                    // 99999 is still in place. The fourth corner then
                                                                                    // repeats the third, so a triangle is stored as a
                                                                                    // four-corner RecSurf.
                                                                                    Point3D newsurf_pt3 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[2]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].z);
                                                                                    // The corners are passed in the order pt0–pt3,
                                                                                    // followed by the colour, the 0–6 colour slot and
                                                                                    // the material name that copyFace later reads back
                                                                                    // as matColor, matColorIndex and matName.
                                                                                    newsurf = new RecSurf(newsurf_pt0, newsurf_pt1, newsurf_pt2, newsurf_pt3, intcolor, surfMatList_index, sname);
                                                                                    // Coordinates are converted by the surface itself
                                                                                    // for unitLength 0 and 1. For 2 they are kept as
                                                                                    // read.
                                                                                    if (unitLength == 0)
                                                                                    {
                                                                                        newsurf.unitLengthChangeM();
                                                                                    }
                                                                                    else if (unitLength == 1)
                                                                                    {
                                                                                        newsurf.unitLengthChange();
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // A quad uses groups 71–74 in order as corners 0–3.
                                                                                    // Example: 71=1, 72=2, 73=-3, 74=4 gives pt_list[0],
                                                                                    // [1], [2] and [3].
                                                                                    Point3D newsurf_pt0 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[0]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[0]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[0]) - 1].z);
                                                                                    Point3D newsurf_pt1 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[1]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[1]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[1]) - 1].z);
                                                                                    Point3D newsurf_pt2 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[2]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].z);
                                                                                    Point3D newsurf_pt3 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[3]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[3]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[3]) - 1].z);
                                                                                    newsurf = new RecSurf(newsurf_pt0, newsurf_pt1, newsurf_pt2, newsurf_pt3, intcolor, surfMatList_index, sname);
                                                                                    if (unitLength == 0)
                                                                                    {
                                                                                        newsurf.unitLengthChangeM();
                                                                                    }
                                                                                    else if (unitLength == 1)
                                                                                    {
                                                                                        newsurf.unitLengthChange();
                                                                                    }
                                                                                }

                                                                                // Surfaces whose normal has zero length, such as
                                                                                // ones with collinear or repeated corners, are not
                                                                                // added to either list.
                                                                                if (newsurf.norm.Length != 0)
                                                                                {
                                                                                    // surfList and SurfListListBox are appended together
                                                                                    // here, so row n describes surfList entry n. The
                                                                                    // INSERT branch later rewrites every row from
                                                                                    // surfList in the same order.
                                                                                    surfList.AddAbsRecSurfList(newsurf);
                                                                                    // The row text uses the output property that matches
                                                                                    // the unit selected in unitLength: 0 µm, 1 mm, 2 m.
                                                                                    if (unitLength == 0)
                                                                                    {
                                                                                        // Row labels are numbered by the list box's current
                                                                                        // item count, so each number matches the row
                                                                                        // position.
                                                                                        SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf.DataOutmicrom);
                                                                                    }
                                                                                    else if (unitLength == 1)
                                                                                    {
                                                                                        SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf.DataOutmm);
                                                                                    }
                                                                                    else if (unitLength == 2)
                                                                                    {
                                                                                        SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf.DataOut);
                                                                                    }
                                                                                    // AddStringList returns true only for a name it
                                                                                    // newly adds. Only then does the material get a list
                                                                                    // row and a default MatConst, so repeated layer
                                                                                    // names share one material.
                                                                                    if (matList.AddStringList(sname))
                                                                                    {
                                                                                        // Material rows are numbered by MatListListBox's
                                                                                        // count, so the numbering follows the order in which
                                                                                        // names were first met.
                                                                                        MatListListBox.Items.Add(MatListListBox.Items.Count.ToString() + " : " + sname);
                                                                                        // The material entry is built from the name alone.
                                                                                        // matConstList gains exactly one entry per new name,
                                                                                        // in the same order as the material rows.
                                                                                        MatConst newMaterial = new MatConst(sname);
                                                                                        matConstList.AddAbsMatConstList(newMaterial);
                                                                                    }
                                                                                }
                                                                            }
                                                                            else if (VERTEX_level_num == 192)
                                                                            {
                                                                                // Position vertices are appended in file order,
                                                                                // which gives them the 1-based positions that later
                                                                                // face records use. Example: the third 192 vertex is
                                                                                // index 3 in groups 71–74, or pt_list[2].
                                                                                pt = new Point3D(VERTEX[0], VERTEX[1], VERTEX[2]);
                                                                                pt_list.Add(pt);
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Non-zero pairs inside the mesh, such as header
                                                                        // groups read before the first VERTEX, are skipped
                                                                        // two lines at a time until a group 0 appears.
                                                                        tString = sr.ReadLine();
                                                                        cString = sr.ReadLine();
                                                                    }
                                                                    #endregion
                                                                }
                                                            }
                                                            // Moves on from the SEQEND or non-mesh pair so the
                                                            // block loop's next read starts on a fresh group.
                                                            tString = sr.ReadLine();
                                                            cString = sr.ReadLine();
                                                        }
                                                    }
                                                }
                                            }
                                            // Steps past the AcDbBlockEnd pair before the outer
                                            // loop tests again.
                                            tString = sr.ReadLine();
                                            cString = sr.ReadLine();
                                        }
                                        #endregion
                                        #region INSERTの場合
                                        else if (tString.Trim() == "100" && cString.Trim() == "AcDbBlockReference")
                                        {
                                            // Reads the reference's groups up to the next group 0.
                                            // Group 2 is the block name, and 10/20/30 give the
                                            // insertion point, which is used as a plain
                                            // translation. Scale, rotation and other groups are
                                            // not read, so they have no effect on the placed
                                            // faces.
                                            while (true)
                                            {
                                                #region offset取得
                                                tString = sr.ReadLine();
                                                cString = sr.ReadLine();
                                                if (tString.Trim() == "2")
                                                {
                                                    // tmpmatname, offsetx/y/z are form fields, so their
                                                    // values carry over between references until
                                                    // overwritten.
                                                    tmpmatname = cString.Trim();
                                                    if (ImportOpenWin.readUnderbar == true)
                                                    {
                                                        // The name is trimmed the same way as a block name
                                                        // at group 2, so with readUnderbar on, both sides
                                                        // still match when they are compared below.
                                                        tmpmatname = tmpmatname.Substring(tmpmatname.IndexOf('_') + 1).Trim();
                                                    }
                                                }
                                                else if (tString.Trim() == "10")
                                                {
                                                    // Offsets are rounded with readDigit, except that 0
                                                    // keeps them as read.
                                                    offsetx = ImportOpenWin.readDigit == 0 ? double.Parse(cString.Trim()) : Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                }
                                                else if (tString.Trim() == "20")
                                                {
                                                    offsety = ImportOpenWin.readDigit == 0 ? double.Parse(cString.Trim()) : Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                }
                                                else if (tString.Trim() == "30")
                                                {
                                                    offsetz = ImportOpenWin.readDigit == 0 ? double.Parse(cString.Trim()) : Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                }
                                                else if (tString.Trim() == "0")
                                                {
                                                    // The closing group 0 pair stays in tString/cString
                                                    // for the outer loop to dispatch, just as at the end
                                                    // of a 3DFACE.
                                                    break;
                                                }
                                                #endregion
                                            }
                                            // The first insert of a block moves its faces; a later one
                                            // adds copies of them as defined and moves only those.
                                            int firstMoved = 0;
                                            List<RecSurf> faces;
                                            // The key is the trimmed block name. A name already in
                                            // the cache means its defined faces are appended as
                                            // fresh copies, and firstMoved marks where those
                                            // copies begin so the offset loop skips faces placed
                                            // earlier. Example: with 10 faces present and a 2-face
                                            // block, the copies land at 10 and 11 and firstMoved
                                            // is 10.
                                            if (blockFaces.TryGetValue(tmpmatname, out faces))
                                            {
                                                firstMoved = surfList.Count;
                                                foreach (RecSurf face in faces)
                                                {
                                                    // copyFace is used again so the cached faces are
                                                    // never moved by the offset. Every later insert
                                                    // therefore starts from the block's own coordinates.
                                                    surfList.AddAbsRecSurfList(copyFace(face));
                                                }
                                            }
                                            else
                                            {
                                                // First insert: every face already in surfList whose
                                                // matName equals the name is copied into the cache
                                                // before anything moves, whether it came from the
                                                // block definition or from another entity with that
                                                // name.
                                                faces = new List<RecSurf>();
                                                for (int i = 0; i < surfList.Count; i++)
                                                {
                                                    if (surfList.SelectRecSurf(i).matName == tmpmatname)
                                                    {
                                                        faces.Add(copyFace(surfList.SelectRecSurf(i)));
                                                    }
                                                }
                                                // The list is stored even when it is empty, so a
                                                // name with no faces is remembered and later inserts
                                                // of it add nothing. Keys are compared with the
                                                // default case-sensitive string comparer.
                                                blockFaces.Add(tmpmatname, faces);
                                            }
                                            //同じマテリアルのもの全部にoffsetをかける
                                            for (int i = firstMoved; i < surfList.Count; i++)
                                            {
                                                // Only faces with this name, at firstMoved or later,
                                                // are moved. On the first insert firstMoved is 0, so
                                                // all matching faces move in place; on later inserts
                                                // only the new copies move. Example (unitLength 2):
                                                // a block face at x = 0 with a first insert at 10
                                                // ends at 10 while the cache keeps 0, and a second
                                                // insert at 20 adds a copy at 20.
                                                if (surfList.SelectRecSurf(i).matName == tmpmatname)
                                                {
                                                    if (unitLength == 0)
                                                    {
                                                        // In µm mode the file offset is divided by 1000 *
                                                        // 1000 before adding. Example: 2500 → 0.0025.
                                                        surfList.SelectRecSurf(i).pt0.x += offsetx / (1000 * 1000); surfList.SelectRecSurf(i).pt1.x += offsetx / (1000 * 1000); surfList.SelectRecSurf(i).pt2.x += offsetx / (1000 * 1000); surfList.SelectRecSurf(i).pt3.x += offsetx / (1000 * 1000);
                                                        surfList.SelectRecSurf(i).pt0.y += offsety / (1000 * 1000); surfList.SelectRecSurf(i).pt1.y += offsety / (1000 * 1000); surfList.SelectRecSurf(i).pt2.y += offsety / (1000 * 1000); surfList.SelectRecSurf(i).pt3.y += offsety / (1000 * 1000);
                                                        surfList.SelectRecSurf(i).pt0.z += offsetz / (1000 * 1000); surfList.SelectRecSurf(i).pt1.z += offsetz / (1000 * 1000); surfList.SelectRecSurf(i).pt2.z += offsetz / (1000 * 1000); surfList.SelectRecSurf(i).pt3.z += offsetz / (1000 * 1000);
                                                    }
                                                    // These are separate ifs, not else-ifs, but
                                                    // unitLength holds one value, so at most one of the
                                                    // three offset blocks runs for each face.
                                                    if (unitLength == 1)
                                                    {
                                                       // In mm mode the offset is divided by 1000. Example:
                                                       // 2500 → 2.5. In m mode (2) it is added as read.
                                                       surfList.SelectRecSurf(i).pt0.x += offsetx / 1000; surfList.SelectRecSurf(i).pt1.x += offsetx / 1000; surfList.SelectRecSurf(i).pt2.x += offsetx / 1000; surfList.SelectRecSurf(i).pt3.x += offsetx / 1000;
                                                       surfList.SelectRecSurf(i).pt0.y += offsety / 1000; surfList.SelectRecSurf(i).pt1.y += offsety / 1000; surfList.SelectRecSurf(i).pt2.y += offsety / 1000; surfList.SelectRecSurf(i).pt3.y += offsety / 1000;
                                                       surfList.SelectRecSurf(i).pt0.z += offsetz / 1000; surfList.SelectRecSurf(i).pt1.z += offsetz / 1000; surfList.SelectRecSurf(i).pt2.z += offsetz / 1000; surfList.SelectRecSurf(i).pt3.z += offsetz / 1000;
                                                    }
                                                    // Every corner gets the same shift, so the face is
                                                    // translated without changing its shape.
                                                    if (unitLength == 2)
                                                    {
                                                       surfList.SelectRecSurf(i).pt0.x += offsetx; surfList.SelectRecSurf(i).pt1.x += offsetx; surfList.SelectRecSurf(i).pt2.x += offsetx; surfList.SelectRecSurf(i).pt3.x += offsetx;
                                                       surfList.SelectRecSurf(i).pt0.y += offsety; surfList.SelectRecSurf(i).pt1.y += offsety; surfList.SelectRecSurf(i).pt2.y += offsety; surfList.SelectRecSurf(i).pt3.y += offsety;
                                                       surfList.SelectRecSurf(i).pt0.z += offsetz; surfList.SelectRecSurf(i).pt1.z += offsetz; surfList.SelectRecSurf(i).pt2.z += offsetz; surfList.SelectRecSurf(i).pt3.z += offsetz;
                                                    }
                                                }
                                            }
                                            //surflistを一度クリア
                                            SurfListListBox.Items.Clear();
                                            //新しいsurflistに入れる
                                            for (int i = 0; i < surfList.Count; i++)
                                            {
                                                // Every row is rewritten because moved faces have
                                                // new coordinates and copies were appended. Rows are
                                                // renumbered from 0 in surfList order, using the
                                                // matName stored in each face. MatListListBox is
                                                // left alone, since copies reuse an existing name.
                                                if (unitLength == 0)
                                                {
                                                    SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + surfList.SelectRecSurf(i).matName + " " + surfList.SelectRecSurf(i).DataOutmicrom);
                                                }
                                                else if (unitLength == 1)
                                                {
                                                    SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + surfList.SelectRecSurf(i).matName + " " + surfList.SelectRecSurf(i).DataOutmm);
                                                }
                                                else if (unitLength == 2)
                                                {
                                                    SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + surfList.SelectRecSurf(i).matName + " " + surfList.SelectRecSurf(i).DataOut);
                                                }
                                            }
                                        }
                                        #endregion
                                        #region 3DFACEの場合
                                        else if (tString.Trim() == "0" && cString.Trim() == "3DFACE")
                                        {
                                            // The corners start from the parameterless Point3D
                                            // constructor, so any coordinate group absent from the
                                            // entity keeps that constructor's value.
                                            Point3D surf_pt0 = new Point3D();
                                            Point3D surf_pt1 = new Point3D();
                                            Point3D surf_pt2 = new Point3D();
                                            Point3D surf_pt3 = new Point3D();
                                            // Group 8 (the layer) names the face. Groups 10–13,
                                            // 20–23 and 30–33 are x, y and z of corners 0–3, where
                                            // the last digit picks the corner. Example: group 21
                                            // is corner 1's y.
                                            while (true)
                                            {
                                                #region 座標取得
                                                tString = sr.ReadLine();
                                                cString = sr.ReadLine();
                                                // The next group 0 starts the next entity. That pair
                                                // stays in tString/cString, so the outer loop
                                                // examines it without reading again.
                                                if (tString.Trim() == "0")
                                                {
                                                    break;
                                                }
                                                else if (tString.Trim() == "8")
                                                {
                                                    // The layer name becomes the material name, with the
                                                    // same underscore trimming as block names.
                                                    sname = cString.Trim();
                                                    if (ImportOpenWin.readUnderbar == true)
                                                    {
                                                        sname = sname.Substring(sname.IndexOf('_') + 1).Trim();
                                                    }
                                                }
                                                else if (tString.Trim() == "10")
                                                {
                                                    // Each coordinate is assigned as soon as its pair is
                                                    // read, so the order of groups within the entity
                                                    // does not matter.
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt0.x = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt0.x = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                else if (tString.Trim() == "20")
                                                {
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt0.y = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt0.y = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                else if (tString.Trim() == "30")
                                                {
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt0.z = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt0.z = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                else if (tString.Trim() == "11")
                                                {
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt1.x = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt1.x = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                else if (tString.Trim() == "21")
                                                {
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt1.y = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt1.y = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                else if (tString.Trim() == "31")
                                                {
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt1.z = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt1.z = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                else if (tString.Trim() == "12")
                                                {
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt2.x = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt2.x = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                else if (tString.Trim() == "22")
                                                {
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt2.y = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt2.y = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                else if (tString.Trim() == "32")
                                                {
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt2.z = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt2.z = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                else if (tString.Trim() == "13")
                                                {
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt3.x = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt3.x = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                else if (tString.Trim() == "23")
                                                {
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt3.y = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt3.y = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                else if (tString.Trim() == "33")
                                                {
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt3.z = double.Parse(cString.Trim());
                                                    }
                                                    else
                                                    {
                                                        surf_pt3.z = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                }
                                                #endregion
                                            }

                                            // A 3DFACE's colour and slot come from its layer's
                                            // position in matList, with the same modulo 7 rule as
                                            // mesh faces.
                                            int mat_num = matList.FindIndexStringList(sname);

                                            if (mat_num != -1)
                                            {
                                                int division = mat_num % 7;
                                                intcolor = colorTrans[division];
                                                surfMatList_index = division;
                                            }
                                            else
                                            {
                                                int division = matList.Count % 7;
                                                intcolor = colorTrans[division];
                                                surfMatList_index = division;
                                            }

                                            // Unlike the mesh and STL paths, a 3DFACE is added
                                            // without the zero-normal check.
                                            RecSurf newsurf_a = new RecSurf(surf_pt0, surf_pt1, surf_pt2, surf_pt3, intcolor, surfMatList_index, sname);
                                            // The unit conversion is applied to the face before it
                                            // is listed, so its row text already reflects the
                                            // chosen unit.
                                            if (unitLength == 0)
                                            {
                                                newsurf_a.unitLengthChangeM();
                                            }
                                            else if (unitLength == 1)
                                            {
                                                newsurf_a.unitLengthChange();
                                            }
                                            // Every parsed 3DFACE gets a surfList entry and a
                                            // numbered row, whatever its corners.
                                            surfList.AddAbsRecSurfList(newsurf_a);
                                            if (unitLength == 0)
                                            {
                                                SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf_a.DataOutmicrom);
                                            }
                                            else if (unitLength == 1)
                                            {
                                                SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf_a.DataOutmm);
                                            }
                                            else if (unitLength == 2)
                                            {
                                                SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf_a.DataOut);
                                            }
                                            // Because a 3DFACE is always added, its layer always
                                            // becomes a material. A mesh's name is registered only
                                            // when at least one of its faces has a non-zero
                                            // normal.
                                            if (matList.AddStringList(sname))
                                            {
                                                MatListListBox.Items.Add(MatListListBox.Items.Count.ToString() + " : " + sname);
                                                MatConst newMaterial = new MatConst(sname);
                                                matConstList.AddAbsMatConstList(newMaterial);
                                            }
                                        }
                                        #endregion
                                        #region POLYLINEの場合
                                        else if (tString.Trim() == "0" && cString.Trim() == "POLYLINE")
                                        {
                                            #region summry
                                            /*
                                            String: 0
                                            String: POLYLINE
                                            String: 8
                                            String: 0
                                            String: 100
                                            String: AcDbEntity
                                            String: 100
                                            String: AcDb3dPolyline
                                            Integer: 66
                                            Integer: 1
                                            Double: 10
                                            Double: 0 //ヘッダの位置
                                            Double: 20
                                            Double: 0
                                            Double: 30
                                            Double: 0
                                            Integer: 70
                                            Integer: 64 //使われてる
                                            String: 0
                                            String: VERTEX
                                            String: 8
                                            String: 0
                                            String: 100
                                            String: AcDbEntity
                                            String: 100
                                            String: AcDbVertex
                                            String: 100
                                            String: AcDb3dPolylineVertex
                                            Integer: 10
                                            Double: 999.9999999999994 //X座標
                                            Integer: 20
                                            Double: 0  //Y 座標
                                            Integer: 30
                                            Double: 5 //Z座標
                                            Integer: 70
                                            Integer: 192 //使われてる
                                            String: 0
                                            String: VERTEX
                                            String: 8
                                            String: 0
                                            String: 100
                                            String: AcDbEntity
                                            String: 100
                                            String: AcDbVertex
                                            String: 100
                                            String: AcDb3dPolylineVertex
                                            Integer: 10
                                            Double: 99.0
                                            Integer: 20
                                            Double: 0
                                            Integer: 30
                                            Double: 51
                                            Integer: 70
                                            Integer: 193//現れたことないので意味不明
                                            String: 0
                                            String: SEQEND

                                            String: 0
                                            String: POLYLINE　//四角形の場合
                                            String: 8
                                            String: 0
                                            String: 100
                                            String: AcDbEntity
                                            String: 100
                                            String: AcDbPolyline
                                            Integer: 70
                                            Integer: 1
                                            Integer: 43
                                            Double: 0
                                            Integer: 90
                                            Integer: 4
                                            Double: 10
                                            Double: 1800
                                            Double: 20
                                            Double: 5000
                                            Double: 40
                                            Double: 0
                                            Double: 41
                                            Double: 0
                                            Double: 42
                                            Double: 0
                                            Double: 70
                                            Double: 1
                                            Double: 10
                                            Double: 800
                                            Double: 20
                                            Double: 7778
                                            Double: 40
                                            Double: 0
                                            Double: 41
                                            Double: 0
                                            Double: 42
                                            Double: 0
                                            Double: 70
                                            Double: 1
                                            Double: 10
                                            Double: -1600
                                            Double: 20
                                            Double: 7778
                                            Double: 40
                                            Double: 0
                                            Double: 41
                                            Double: 0
                                            Double: 42
                                            Double: 0
                                            Double: 70
                                            Double: 1
                                            Double: 10
                                            Double: -1600
                                            Double: 20
                                            Double: 5000
                                            Double: 40
                                            Double: 0
                                            Double: 41
                                            Double: 0
                                            Double: 42
                                            Double: 0
                                            Double: 70
                                            Double: 1
                                            Integer: 39
                                            Double: 0
                                            Integer: 38
                                            Double: 0
                                            Double: 210
                                            Double: 0
                                            Double: 220
                                            Double: 0
                                            Double: 230
                                            Double: 1
                                            String: 0
                                            String: SEQEND
                                             */
                                            #endregion
                                            #region 座標取得
                                            while (true)
                                            {
                                                // Reads the polyline header until group 70 and keeps
                                                // the layer (group 8) as the name for its faces.
                                                // Other header groups, 66 and 10/20/30 included, are
                                                // read past.
                                                tString = sr.ReadLine();
                                                cString = sr.ReadLine();
                                                if (tString.Trim() == "8")
                                                {
                                                    sname = cString.Trim();
                                                    if (ImportOpenWin.readUnderbar == true)
                                                    {
                                                        sname = sname.Substring(sname.IndexOf('_') + 1).Trim();
                                                    }
                                                }
                                                else if (tString.Trim() == "70")
                                                {
                                                    // The flag's value is left in cString for the mesh
                                                    // test below, and the flag pair itself is not
                                                    // examined again.
                                                    break;
                                                }
                                            }
                                            // Only polyface meshes (flag 64) are expanded. The
                                            // vertex handling below matches the block branch,
                                            // including 1-based face indices and the 99999
                                            // triangle marker.
                                            if (cString.Trim() == "64")
                                            {
                                                // A new list for each top-level polyline, so this
                                                // mesh's faces can only point at this mesh's
                                                // vertices.
                                                List<Point3D> pt_list = new List<Point3D>();

                                                // Reads the pair after the flag. Header groups after
                                                // it are skipped by the else branch until the first
                                                // group 0.
                                                tString = sr.ReadLine();
                                                cString = sr.ReadLine();
                                                while (true)
                                                {
                                                    #region 頂点リスト読み取り
                                                    // Only group 0 pairs are dispatched. A group 0 other
                                                    // than SEQEND or VERTEX falls through both tests.
                                                    if (tString.Trim() == "0")
                                                    {
                                                        if (cString.Trim() == "SEQEND")
                                                        {
                                                            break;
                                                        }
                                                        if (cString.Trim() == "VERTEX")
                                                        {
                                                            // The coordinates default to 0 on any axis without a
                                                            // coordinate group in this vertex.
                                                            double[] VERTEX = new double[3];
                                                            int[] VERTEX_level = new int[4];
                                                            int VERTEX_level_num = 0;
                                                            // Reset for each VERTEX so a missing group 74 marks
                                                            // the face as a triangle.
                                                            VERTEX_level[3] = 99999;
                                                            #region 頂点リストの読み取り
                                                            // Reads this vertex's pairs. Only 10/20/30, 70 and
                                                            // 71–74 are used, and others such as the layer or
                                                            // subclass markers are ignored.
                                                            while (true)
                                                            {
                                                                tString = sr.ReadLine();
                                                                cString = sr.ReadLine();
                                                                if (tString.Trim() == "10")
                                                                {
                                                                    if (ImportOpenWin.readDigit == 0)
                                                                    {
                                                                        VERTEX[0] = double.Parse(cString.Trim());
                                                                    }
                                                                    else
                                                                    {
                                                                        VERTEX[0] = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                                    }
                                                                }
                                                                else if (tString.Trim() == "20")
                                                                {
                                                                    if (ImportOpenWin.readDigit == 0)
                                                                    {
                                                                        VERTEX[1] = double.Parse(cString.Trim());
                                                                    }
                                                                    else
                                                                    {
                                                                        VERTEX[1] = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                                    }
                                                                }
                                                                else if (tString.Trim() == "30")
                                                                {
                                                                    if (ImportOpenWin.readDigit == 0)
                                                                    {
                                                                        VERTEX[2] = double.Parse(cString.Trim());
                                                                    }
                                                                    else
                                                                    {
                                                                        VERTEX[2] = Math.Round(double.Parse(cString.Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                                    }
                                                                }
                                                                else if (tString.Trim() == "70")
                                                                {
                                                                    // The flag decides the role of the vertex: 192 adds
                                                                    // a position, 128 builds a face, and any other value
                                                                    // drops the vertex.
                                                                    VERTEX_level_num = int.Parse(cString.Trim());
                                                                }
                                                                else if (tString.Trim() == "71")
                                                                {
                                                                    VERTEX_level[0] = int.Parse(cString.Trim());
                                                                }
                                                                else if (tString.Trim() == "72")
                                                                {
                                                                    VERTEX_level[1] = int.Parse(cString.Trim());
                                                                }
                                                                else if (tString.Trim() == "73")
                                                                {
                                                                    VERTEX_level[2] = int.Parse(cString.Trim());
                                                                }
                                                                else if (tString.Trim() == "74")
                                                                {
                                                                    VERTEX_level[3] = int.Parse(cString.Trim());
                                                                }
                                                                else if (tString.Trim() == "0")
                                                                {
                                                                    // Group 0 ends this vertex, and the pair read here
                                                                    // (VERTEX or SEQEND) is tested by the enclosing loop
                                                                    // without a new read.
                                                                    break;
                                                                }
                                                            }
                                                            #endregion
                                                            Point3D pt;
                                                            // 128 marks a face record here, just as in the block
                                                            // branch. These faces take the layer name held in
                                                            // sname, whereas block faces take the block name.
                                                            if (VERTEX_level_num == 128)
                                                            {
                                                                int mat_num = matList.FindIndexStringList(sname);

                                                                if (mat_num != -1)
                                                                {
                                                                    int division = mat_num % 7;
                                                                    intcolor = colorTrans[division];
                                                                    surfMatList_index = division;
                                                                }
                                                                else
                                                                {
                                                                    // The count is taken before AddStringList below, so
                                                                    // the first face of a new layer gets the slot that
                                                                    // matches the layer's coming position in matList.
                                                                    int division = matList.Count % 7;
                                                                    intcolor = colorTrans[division];
                                                                    surfMatList_index = division;
                                                                }
                                                                // Assigned in both branches below before the normal
                                                                // test.
                                                                RecSurf newsurf = null;
                                                                // A face with no group 74 repeats its third corner
                                                                // as the fourth.
                                                                if (VERTEX_level[3] == 99999 || VERTEX_level[3] == 0)
                                                                {
                                                                    // Abs removes the invisible-edge sign, and -1
                                                                    // converts the 1-based DXF index. Example: 71 = -1 →
                                                                    // pt_list[0].
                                                                    Point3D newsurf_pt0 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[0]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[0]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[0]) - 1].z);
                                                                    Point3D newsurf_pt1 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[1]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[1]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[1]) - 1].z);
                                                                    Point3D newsurf_pt2 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[2]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].z);
                                                                    Point3D newsurf_pt3 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[2]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].z);
                                                                    newsurf = new RecSurf(newsurf_pt0, newsurf_pt1, newsurf_pt2, newsurf_pt3, intcolor, surfMatList_index, sname);
                                                                    if (unitLength == 0)
                                                                    {
                                                                        newsurf.unitLengthChangeM();
                                                                    }
                                                                    else if (unitLength == 1)
                                                                    {
                                                                        newsurf.unitLengthChange();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Four real indices: each corner comes from its own
                                                                    // listed vertex, copied into a new Point3D.
                                                                    Point3D newsurf_pt0 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[0]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[0]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[0]) - 1].z);
                                                                    Point3D newsurf_pt1 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[1]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[1]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[1]) - 1].z);
                                                                    Point3D newsurf_pt2 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[2]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[2]) - 1].z);
                                                                    Point3D newsurf_pt3 = new Point3D(pt_list[System.Math.Abs(VERTEX_level[3]) - 1].x, pt_list[System.Math.Abs(VERTEX_level[3]) - 1].y, pt_list[System.Math.Abs(VERTEX_level[3]) - 1].z);
                                                                    newsurf = new RecSurf(newsurf_pt0, newsurf_pt1, newsurf_pt2, newsurf_pt3, intcolor, surfMatList_index, sname);
                                                                    if (unitLength == 0)
                                                                    {
                                                                        newsurf.unitLengthChangeM();
                                                                    }
                                                                    else if (unitLength == 1)
                                                                    {
                                                                        newsurf.unitLengthChange();
                                                                    }
                                                                }

                                                                // Faces with a zero-length normal are left out of
                                                                // the lists.
                                                                if (newsurf.norm.Length != 0)
                                                                {
                                                                    // Like the block branch, a face and its row are
                                                                    // appended together, which keeps row numbers matched
                                                                    // to surfList positions.
                                                                    surfList.AddAbsRecSurfList(newsurf);
                                                                    if (unitLength == 0)
                                                                    {
                                                                        SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf.DataOutmicrom);
                                                                    }
                                                                    else if (unitLength == 1)
                                                                    {
                                                                        SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf.DataOutmm);
                                                                    }
                                                                    else if (unitLength == 2)
                                                                    {
                                                                        SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf.DataOut);
                                                                    }
                                                                    // A layer met again in a later polyline or 3DFACE
                                                                    // finds its name already present and adds no second
                                                                    // material.
                                                                    if (matList.AddStringList(sname))
                                                                    {
                                                                        MatListListBox.Items.Add(MatListListBox.Items.Count.ToString() + " : " + sname);
                                                                        MatConst newMaterial = new MatConst(sname);
                                                                        matConstList.AddAbsMatConstList(newMaterial);
                                                                    }
                                                                }
                                                            }
                                                            else if (VERTEX_level_num == 192)
                                                            {
                                                                // Vertices join pt_list in file order. A face record
                                                                // that appears before the vertices it names cannot
                                                                // reach them.
                                                                pt = new Point3D(VERTEX[0], VERTEX[1], VERTEX[2]);
                                                                pt_list.Add(pt);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Skips non-zero pairs two lines at a time, keeping
                                                        // code and value lines aligned.
                                                        tString = sr.ReadLine();
                                                        cString = sr.ReadLine();
                                                    }
                                                    #endregion
                                                }
                                            }
                                            // Moves past SEQEND, or the flag pair of a non-mesh
                                            // polyline, before the outer loop continues.
                                            tString = sr.ReadLine();
                                            cString = sr.ReadLine();
                                            #endregion
                                        }
                                        #endregion
                                        else
                                        {
                                            // Pairs that start nothing handled here are skipped
                                            // two lines at a time, which keeps code and value
                                            // lines aligned.
                                            tString = sr.ReadLine();
                                            cString = sr.ReadLine();
                                        }
                                    }
                                    #endregion
                                    // After an import the plain save command stays off, and only
                                    // the other save command is enabled.
                                    saveMenu.Enabled = true;
                                    saveButton.Enabled = true;
                                    saveCurrentMenu.Enabled = false;
                                    saveCurrentButton.Enabled = false;
                                    // currentFileName keeps the imported file's full path,
                                    // extension included.
                                    currentFileName = openFileDialog1.FileName;
                                    // The title uses the file name without folder or extension.
                                    // Example: C:\work\part.dxf → "part". The part before the last
                                    // '.' is cut first, then the part after the last directory separator.
                                    int slashPositon = currentFileName.LastIndexOf('.');
                                    currentFileNameTrim = currentFileName.Substring(0, slashPositon);
                                    // The separator position is searched in the full name, and it
                                    // is the same in the cut name because the cut only removed the
                                    // end.
                                    slashPositon = currentFileName.LastIndexOf(Path.DirectorySeparatorChar);
                                    // Example: "C:\work\part.dxf" has its last '.' at 12, so the
                                    // cut name is "C:\work\part" (12 characters). The last
                                    // separator is at 7, so Substring(8, 12 - 7 - 1 = 4) gives
                                    // "part". A path without a separator gives -1 here and keeps
                                    // the whole cut name.
                                    currentFileNameTrim = currentFileNameTrim.Substring(slashPositon + 1, currentFileNameTrim.Length - slashPositon - 1);
                                    // The window title shows the trimmed name after a fixed
                                    // prefix.
                                    this.Text = "VA-FDTD INTERFACE - " + currentFileNameTrim;
                                    // Lists and view are refreshed before the camera is
                                    // repositioned and the display reopened.
                                    allUpdate();
                                    // The completed status is set only after the loop ended at
                                    // 0/EOF and the lists were updated.
                                    statusLabel.Text = "Reading dxf file completed";
                                    // The camera is repositioned after allUpdate, so it is based
                                    // on the model as refreshed.
                                    renewCameraPostition();
                                    // Reopening the view is the last step of a successful read.
                                    // The catch handlers do not call it, so after a failed read
                                    // the view stays closed.
                                    reopenDXFDisp();
                                }
                                catch (NullReferenceException)
                                {
                                    // A DXF that ends before 0/EOF makes ReadLine return null, and
                                    // the next Trim on it throws, so such a file ends here.
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    // Clears whatever faces and materials were added before the
                                    // error, so the failed import leaves an empty model.
                                    statusInitialize();
                                    MessageBox.Show("Reading dxf file failed (#7)", "File Read Error");
                                }
                                catch (EndOfStreamException)
                                {
                                    // The catch clears the partly loaded model with
                                    // statusInitialize, so a failed read leaves an empty model
                                    // rather than a partial one.
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    statusInitialize();
                                    MessageBox.Show("Reading dxf file failed (#8)", "File Read Error");
                                }
                                catch (FormatException)
                                {
                                    if (sr != null)
                                    {
                                        // double.Parse or int.Parse on a value that is not a
                                        // number in the current culture lands here.
                                        sr.Close();
                                    }
                                    statusInitialize();
                                    MessageBox.Show("Reading dxf file failed (#9)", "File Read Error");
                                }
                                catch (IOException)
                                {
                                    if (sr != null)
                                    {
                                        // An IOException raised while reading, after the file was
                                        // opened.
                                        sr.Close();
                                    }
                                    statusInitialize();
                                    MessageBox.Show("Reading dxf file failed (#10)", "File Read Error");
                                }
                                finally
                                {
                                    // Runs after a success and after every handled error, closing
                                    // the reader in both cases.
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                }
                            }
                        }
                        catch (IOException)
                        {
                            // The StreamReader could not be created. FileNotFoundException and
                            // other IOException subclasses show this same message.
                            MessageBox.Show("Indicated file is busy (#11)", "File Read Error");
                        }
                    }
                    else if (openFileType == ".stl" || openFileType == ".STL")
                    {
                        try
                        {
                            // STL is also read as Shift_JIS text. Only the ASCII layout with
                            // keyword lines is parsed.
                            using (StreamReader sr = new StreamReader(openFileDialog1.FileName, System.Text.Encoding.GetEncoding("Shift_JIS")))
                            {
                                try
                                {
                                    statusLabel.Text = "Reading stl file";
                                    closeDXFDisp();
                                    statusInitialize();
                                    // sname stays null until a "solid" header line sets it.
                                    string sname = null;
                                    int surfMatList_index = 0, intcolor = 0;
                                    #region stlファイル読み込み
                                    string tString = "";
                                    // The first line is read before the loop, which tests it and
                                    // reads more lines only while nothing matches.
                                    tString = sr.ReadLine();
                                    // The outer loop finds the "solid" header. The inner loop then
                                    // reads facets until "endsolid".
                                    while (true)
                                    {
                                        #region STLの場合
                                        // "endsolid" also contains "solid", so it must be tested
                                        // first or the end line would restart parsing.
                                        if (tString.Contains("endsolid"))
                                        {
                                            break;
                                        }
                                        if (tString.Contains("solid"))
                                        {
                                            // STL has no layers, so every facet shares one
                                            // material named "STL", and so one colour.
                                            sname = "STL";
                                            // Reads one line per pass. A "facet normal" line
                                            // starts a seven-line facet, and any other line is
                                            // skipped until "endsolid".
                                            while (true)
                                            {
                                                //読み取り
                                                tString = sr.ReadLine();
                                                // The normal values on this line are not parsed.
                                                // Only the three vertex lines set the corners.
                                                if (tString.Contains("facet normal"))
                                                {
                                                    // Four corners are made for a three-vertex facet
                                                    // because RecSurf always takes four.
                                                    Point3D surf_pt0 = new Point3D();
                                                    Point3D surf_pt1 = new Point3D();
                                                    Point3D surf_pt2 = new Point3D();
                                                    Point3D surf_pt3 = new Point3D();
                                                    // The first read skips the "outer loop" line, and
                                                    // the second reads the first "vertex x y z" line.
                                                    tString = sr.ReadLine();
                                                    tString = sr.ReadLine();
                                                    // After splitting on spaces, parsed[0] is the word
                                                    // "vertex" and the coordinates are at indexes 1–3.
                                                    // Runs of spaces are removed.
                                                    string[] parsed = tString.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                                    // Parsing follows the current culture's number
                                                    // format. A token that is not a number, or a line
                                                    // split into fewer than four parts, ends the import
                                                    // through a catch.
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt0.x = double.Parse(parsed[1]);
                                                    }
                                                    else
                                                    {
                                                        // Example with readDigit 2: 0.126 × 10 = 1.26 →
                                                        // Round gives 1 → 1 / 10 = 0.1.
                                                        surf_pt0.x = Math.Round(double.Parse(parsed[1]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt0.y = double.Parse(parsed[2]);
                                                    }
                                                    else
                                                    {
                                                        surf_pt0.y = Math.Round(double.Parse(parsed[2]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt0.z = double.Parse(parsed[3]);
                                                    }
                                                    else
                                                    {
                                                        surf_pt0.z = Math.Round(double.Parse(parsed[3]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                    // The second "vertex" line gives corner 1, split the
                                                    // same way.
                                                    tString = sr.ReadLine();
                                                    parsed = tString.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt1.x = double.Parse(parsed[1]);
                                                    }
                                                    else
                                                    {
                                                        surf_pt1.x = Math.Round(double.Parse(parsed[1]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt1.y = double.Parse(parsed[2]);
                                                    }
                                                    else
                                                    {
                                                        surf_pt1.y = Math.Round(double.Parse(parsed[2]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt1.z = double.Parse(parsed[3]);
                                                    }
                                                    else
                                                    {
                                                        surf_pt1.z = Math.Round(double.Parse(parsed[3]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                    // The third "vertex" line gives corner 2, and corner
                                                    // 3 repeats it.
                                                    tString = sr.ReadLine();
                                                    parsed = tString.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt2.x = double.Parse(parsed[1]);
                                                        // STL facets are triangles, so the third vertex is
                                                        // copied to the fourth corner.
                                                        surf_pt3.x = double.Parse(parsed[1]);
                                                    }
                                                    else
                                                    {
                                                        surf_pt2.x = Math.Round(double.Parse(parsed[1]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                        surf_pt3.x = Math.Round(double.Parse(parsed[1]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt2.y = double.Parse(parsed[2]);
                                                        surf_pt3.y = double.Parse(parsed[2]);
                                                    }
                                                    else
                                                    {
                                                        surf_pt2.y = Math.Round(double.Parse(parsed[2]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                        surf_pt3.y = Math.Round(double.Parse(parsed[2]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                    if (ImportOpenWin.readDigit == 0)
                                                    {
                                                        surf_pt2.z = double.Parse(parsed[3]);
                                                        surf_pt3.z = double.Parse(parsed[3]);
                                                    }
                                                    else
                                                    {
                                                        surf_pt2.z = Math.Round(double.Parse(parsed[3]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                        surf_pt3.z = Math.Round(double.Parse(parsed[3]) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                                    }
                                                    // Skips the "endloop" and "endfacet" lines. This
                                                    // assumes the fixed seven-line facet layout.
                                                    tString = sr.ReadLine();
                                                    tString = sr.ReadLine();
                                                    // Every facet looks up the same name "STL", so after
                                                    // the first one is registered all facets share slot
                                                    // and colour.
                                                    int mat_num = matList.FindIndexStringList(sname);

                                                    if (mat_num != -1)
                                                    {
                                                        int division = mat_num % 7;
                                                        intcolor = colorTrans[division];
                                                        surfMatList_index = division;
                                                    }
                                                    else
                                                    {
                                                        int division = matList.Count % 7;
                                                        intcolor = colorTrans[division];
                                                        surfMatList_index = division;
                                                    }

                                                    // The facet becomes a RecSurf whose fourth corner
                                                    // equals its third.
                                                    RecSurf newsurf_a = new RecSurf(surf_pt0, surf_pt1, surf_pt2, surf_pt3, intcolor, surfMatList_index, sname);
                                                    if (unitLength == 0)
                                                    {
                                                        newsurf_a.unitLengthChangeM();
                                                    }
                                                    else if (unitLength == 1)
                                                    {
                                                        newsurf_a.unitLengthChange();
                                                    }
                                                    // Facets with a zero-length normal are dropped.
                                                    if (newsurf_a.norm.Length != 0)
                                                    {
                                                        // Facets with a non-zero normal are appended with a
                                                        // numbered row, in file order.
                                                        surfList.AddAbsRecSurfList(newsurf_a);
                                                        if (unitLength == 0)
                                                        {
                                                            SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf_a.DataOutmicrom);
                                                        }
                                                        else if (unitLength == 1)
                                                        {
                                                            SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf_a.DataOutmm);
                                                        }
                                                        else if (unitLength == 2)
                                                        {
                                                            SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf_a.DataOut);
                                                        }
                                                        // Only the first facet that passes the normal test
                                                        // registers "STL". Later facets find it already
                                                        // present.
                                                        if (matList.AddStringList(sname))
                                                        {
                                                            MatListListBox.Items.Add(MatListListBox.Items.Count.ToString() + " : " + sname);
                                                            MatConst newMaterial = new MatConst(sname);
                                                            matConstList.AddAbsMatConstList(newMaterial);
                                                        }
                                                    }
                                                }
                                                else if (tString.Contains("endsolid"))
                                                {
                                                    // Ends the inner loop. The outer loop then sees the
                                                    // same "endsolid" line and stops, so a second solid
                                                    // after it in the file is never read.
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Lines before the "solid" header are skipped.
                                            tString = sr.ReadLine();
                                        }
                                        #endregion
                                    }
                                    #endregion
                                    saveMenu.Enabled = true;
                                    saveButton.Enabled = true;
                                    saveCurrentMenu.Enabled = false;
                                    saveCurrentButton.Enabled = false;
                                    // The same save-state, title and refresh steps as after a DXF
                                    // import follow.
                                    currentFileName = openFileDialog1.FileName;
                                    int slashPositon = currentFileName.LastIndexOf('.');
                                    currentFileNameTrim = currentFileName.Substring(0, slashPositon);
                                    slashPositon = currentFileName.LastIndexOf(Path.DirectorySeparatorChar);
                                    currentFileNameTrim = currentFileNameTrim.Substring(slashPositon + 1, currentFileNameTrim.Length - slashPositon - 1);
                                    this.Text = "VA-FDTD INTERFACE - " + currentFileNameTrim;
                                    allUpdate();
                                    statusLabel.Text = "Reading stl file completed";
                                    renewCameraPostition();
                                    reopenDXFDisp();
                                }
                                catch (NullReferenceException)
                                {
                                    // ReadLine returns null at end of file, so a truncated STL
                                    // fails at the next Contains or Split call and is reported
                                    // here.
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    // Clears the partly imported STL model before the message is
                                    // shown.
                                    statusInitialize();
                                    MessageBox.Show("Reading stl file failed (#7)", "File Read Error");
                                }
                                catch (EndOfStreamException)
                                {
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    statusInitialize();
                                    MessageBox.Show("Reading stl file failed (#8)", "File Read Error");
                                }
                                catch (FormatException)
                                {
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    statusInitialize();
                                    // A vertex token that double.Parse cannot read lands here.
                                    MessageBox.Show("Reading stl file failed (#9)", "File Read Error");
                                }
                                catch (IOException)
                                {
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    statusInitialize();
                                    MessageBox.Show("Reading stl file failed (#10)", "File Read Error");
                                }
                                finally
                                {
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                }
                            }
                        }
                        catch (IOException)
                        {
                            // The file could not be opened for reading.
                            MessageBox.Show("Indicated file is busy (#11)", "File Read Error");
                        }
                    }
                    else if (openFileType == ".fdo" || openFileType == ".FDO")
                    {
                        try
                        {
                            // FDO is read line by line with no keywords, so its layout is fixed
                            // entirely by position.
                            using (StreamReader sr = new StreamReader(openFileDialog1.FileName, System.Text.Encoding.GetEncoding("Shift_JIS")))
                            {
                                try
                                {
                                    statusLabel.Text = "Reading fdo file";
                                    closeDXFDisp();
                                    statusInitialize();
                                    // The first line holds the count of surfaces. A zero or
                                    // negative count skips the loop and gives an empty model.
                                    int surf_num = 0;
                                    // The FDO layout is: a surface count on the first line, then
                                    // for each surface a name line and twelve numeric lines. The
                                    // numbers are x, y, z for corners 0 to 3 in that order.
                                    surf_num = int.Parse(sr.ReadLine().Trim());
                                    // A count of 0 produces an empty model with no error.
                                    for (int l = 0; l < surf_num; l++)
                                    {
                                        // Declared inside the loop, so each record's name, colour
                                        // and slot stand on their own and nothing carries over
                                        // between records.
                                        string sname = null;
                                        int surfMatList_index = 0, intcolor = 0;
                                        // The name line is used as the material name as written,
                                        // with no underscore trimming.
                                        sname = sr.ReadLine().Trim();
                                        // Four corners are read directly, so an FDO record can
                                        // hold a real quad.
                                        Point3D surf_pt0 = new Point3D();
                                        Point3D surf_pt1 = new Point3D();
                                        Point3D surf_pt2 = new Point3D();
                                        Point3D surf_pt3 = new Point3D();
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            // Each ReadLine consumes exactly one line, so reading
                                            // values out of this order would shift every later
                                            // value.
                                            surf_pt0.x = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt0.x = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            surf_pt0.y = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt0.y = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            surf_pt0.z = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt0.z = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            surf_pt1.x = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt1.x = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            surf_pt1.y = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt1.y = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            surf_pt1.z = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt1.z = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            surf_pt2.x = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt2.x = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            surf_pt2.y = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt2.y = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            surf_pt2.z = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt2.z = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            // Corner 3 is read from the file as written. Unlike
                                            // STL, nothing copies corner 2 into it.
                                            surf_pt3.x = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt3.x = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            surf_pt3.y = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt3.y = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        if (ImportOpenWin.readDigit == 0)
                                        {
                                            surf_pt3.z = double.Parse(sr.ReadLine().Trim());
                                        }
                                        else
                                        {
                                            surf_pt3.z = Math.Round(double.Parse(sr.ReadLine().Trim()) * (Math.Pow(10, ImportOpenWin.readDigit - 1))) / (Math.Pow(10, ImportOpenWin.readDigit - 1));
                                        }
                                        // The colour slot follows the name's position in matList,
                                        // as in the other parsers.
                                        int mat_num = matList.FindIndexStringList(sname);

                                        if (mat_num != -1)
                                        {
                                            int division = mat_num % 7;
                                            intcolor = colorTrans[division];
                                            surfMatList_index = division;
                                        }
                                        else
                                        {
                                            int division = matList.Count % 7;
                                            intcolor = colorTrans[division];
                                            surfMatList_index = division;
                                        }

                                        RecSurf newsurf_a = new RecSurf(surf_pt0, surf_pt1, surf_pt2, surf_pt3, intcolor, surfMatList_index, sname);
                                        // The unit conversion is applied before the normal test
                                        // and before the face is listed.
                                        if (unitLength == 0)
                                        {
                                            newsurf_a.unitLengthChangeM();
                                        }
                                        else if (unitLength == 1)
                                        {
                                            newsurf_a.unitLengthChange();
                                        }
                                        // Surfaces with a zero-length normal are skipped, but
                                        // their lines are still consumed, so later records stay
                                        // aligned.
                                        if (newsurf_a.norm.Length != 0)
                                        {
                                            // Only faces with a non-zero normal are stored and
                                            // listed, so row numbers can be lower than record
                                            // numbers when faces are skipped.
                                            surfList.AddAbsRecSurfList(newsurf_a);
                                            if (unitLength == 0)
                                            {
                                                SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf_a.DataOutmicrom);
                                            }
                                            else if (unitLength == 1)
                                            {
                                                SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf_a.DataOutmm);
                                            }
                                            else if (unitLength == 2)
                                            {
                                                SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString() + " : " + sname + " " + newsurf_a.DataOut);
                                            }
                                            // A name repeated across records adds one material, at
                                            // its first surviving face.
                                            if (matList.AddStringList(sname))
                                            {
                                                MatListListBox.Items.Add(MatListListBox.Items.Count.ToString() + " : " + sname);
                                                MatConst newMaterial = new MatConst(sname);
                                                matConstList.AddAbsMatConstList(newMaterial);
                                            }
                                        }
                                    }
                                    // The count loop has ended normally, so all records were
                                    // consumed. The save state and title follow as for the other
                                    // formats.
                                    saveMenu.Enabled = true;
                                    saveButton.Enabled = true;
                                    saveCurrentMenu.Enabled = false;
                                    saveCurrentButton.Enabled = false;
                                    currentFileName = openFileDialog1.FileName;
                                    int slashPositon = currentFileName.LastIndexOf('.');
                                    currentFileNameTrim = currentFileName.Substring(0, slashPositon);
                                    slashPositon = currentFileName.LastIndexOf(Path.DirectorySeparatorChar);
                                    currentFileNameTrim = currentFileNameTrim.Substring(slashPositon + 1, currentFileNameTrim.Length - slashPositon - 1);
                                    this.Text = "VA-FDTD INTERFACE - " + currentFileNameTrim;
                                    allUpdate();
                                    statusLabel.Text = "Reading fdo file completed";
                                    renewCameraPostition();
                                    reopenDXFDisp();
                                }
                                catch (NullReferenceException)
                                {
                                    // A file shorter than its stated count reaches a null line,
                                    // which fails at Trim and is reported here.
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    // Leaves an empty model after the short or unreadable FDO
                                    // file.
                                    statusInitialize();
                                    // These messages use their own numbers (#56–#60), apart from
                                    // the DXF/STL ones.
                                    MessageBox.Show("Reading rsp file failed (#56)", "File Read Error");
                                }
                                catch (EndOfStreamException)
                                {
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    statusInitialize();
                                    MessageBox.Show("Reading rsp file failed (#57)", "File Read Error");
                                }
                                catch (FormatException)
                                {
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    statusInitialize();
                                    // The count line or a coordinate line is not a number in the
                                    // current culture.
                                    MessageBox.Show("Reading rsp file failed (#58)", "File Read Error");
                                }
                                catch (IOException)
                                {
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                    statusInitialize();
                                    // A read error after the file was opened.
                                    MessageBox.Show("Reading rsp file failed (#59)", "File Read Error");
                                }
                                finally
                                {
                                    if (sr != null)
                                    {
                                        sr.Close();
                                    }
                                }
                            }
                        }
                        catch (IOException)
                        {
                            // The FDO file could not be opened.
                            MessageBox.Show("Indicated file is busy (#60)", "File Read Error");
                        }
                    }
                }
            }
        }

        // A face with the same corners, colour and name, on points of its own.
        private static RecSurf copyFace(RecSurf face)
        {
            // Only the four corners, matColor, matColorIndex and matName are passed to the same
            // constructor the parsers use. Each corner is a new Point3D, so moving the copy leaves
            // the source face unchanged.
            return new RecSurf(new Point3D(face.pt0.x, face.pt0.y, face.pt0.z), new Point3D(face.pt1.x, face.pt1.y, face.pt1.z),
                new Point3D(face.pt2.x, face.pt2.y, face.pt2.z), new Point3D(face.pt3.x, face.pt3.y, face.pt3.z),
                face.matColor, face.matColorIndex, face.matName);
        }
    }
}
