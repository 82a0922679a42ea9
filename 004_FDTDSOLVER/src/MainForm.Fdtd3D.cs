/*
 * Runs a three-dimensional time-stepping solver from a Windows Forms handler and writes its
 * results to disk. FDTD_3D asks for an output path, reads settings and tables from a .fdc file and
 * per-cell codes from a .fds file beside the current input, then passes the arrays to
 * FDTD_CORE.Function once for setup and several times in each step. Depending on outputMode it
 * writes receiver series and plane slices as raw doubles, legacy VTK unstructured grids of solid
 * and fluid cells, or both. The static helpers classify cells, find hexahedron corners and write
 * VTK sections by reopening one file for text and binary in turn. Progress, timing and aborts go
 * through form controls, the IsAborting flag and a log file ending in .out.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FDTD_CORE;

namespace FDTD_SOLVER
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Offsets from a cell index to its eight corner points, in the order a VTK hexahedron
        /// lists them: the four corners of the lower k face going round, then the four corners of
        /// the upper face in the same turn. Cell (i, j, k) spans points i-1..i, j-1..j and k-1..k,
        /// so offset (-1, -1, -1) picks its lowest corner and (0, 0, 0) its highest.
        /// </summary>
        private static readonly int[,] CornerOffsets =
        {
            { -1, -1, -1 }, { 0, -1, -1 }, { 0, 0, -1 }, { -1, 0, -1 },
            { -1, -1, 0 }, { 0, -1, 0 }, { 0, 0, 0 }, { -1, 0, 0 }
        };

        /// <summary>
        /// Decides whether cell (i, j, k) belongs to the wanted class: solidFlag is indexed by the
        /// cell's type code, and a nonzero entry means solid. Besides matching solid or fluid, the
        /// cell must have a nonzero type and a vibType of exactly 1, so type-0 cells, including the
        /// outer ring the solver forces to 0, never qualify. Example: type 3 with solidFlag[3] =
        /// 0.0 and vibType 1 counts as fluid; the same cell with vibType 2 counts as neither solid
        /// nor fluid.
        /// </summary>
        private static bool IsCellOf(short[,,] type, short[,,] vibType, double[] solidFlag, int i, int j, int k, bool solid)
        {
            bool isSolid = solidFlag[(int)type[i, j, k]] != 0.0;
            return isSolid == solid && type[i, j, k] != 0 && vibType[i, j, k] == 1;
        }

        /// <summary>
        /// Reports whether grid point (i, j, k) is a corner of at least one qualifying cell. That
        /// point is shared by cells i..i+1, j..j+1 and k..k+1, the inverse of CornerOffsets, and
        /// the search returns at the first of those eight cells that passes IsCellOf. Callers pass
        /// points 0..ix, 0..jx and 0..kx, so lookups reach index ix+1 and stay inside arrays sized
        /// ix+2.
        /// </summary>
        private static bool PointTouches(short[,,] type, short[,,] vibType, double[] solidFlag, int i, int j, int k, bool solid)
        {
            for (int di = 0; di <= 1; di++)
            {
                for (int dj = 0; dj <= 1; dj++)
                {
                    for (int dk = 0; dk <= 1; dk++)
                    {
                        if (IsCellOf(type, vibType, solidFlag, i + di, j + dj, k + dk, solid))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Fills row cellIndex of cells with the row numbers, in points, of the cell's eight
        /// corners. For each corner it scans points from the start and keeps the first match, so
        /// each cell costs up to 8 × pointCount comparisons. Every corner of a cell that passed
        /// IsCellOf also passes PointTouches with the same flag, so it is present when points came
        /// from that pass; an unmatched corner would keep the row's earlier value, zero in a fresh
        /// array. Example: with point (0,0,0) at row 0 and (1,1,1) at row 5, cell (1,1,1) gets
        /// corner 0 = 0 and corner 6 = 5.
        /// </summary>
        private static void AssociateCorners(int[,] points, int pointCount, int[,] cells, int cellIndex, int i, int j, int k)
        {
            for (int corner = 0; corner < 8; corner++)
            {
                for (int n = 1; n <= pointCount; n++)
                {
                    if (points[n - 1, 0] == i + CornerOffsets[corner, 0] && points[n - 1, 1] == j + CornerOffsets[corner, 1] && points[n - 1, 2] == k + CornerOffsets[corner, 2])
                    {
                        cells[cellIndex, corner] = n - 1;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens path with the given mode, hands a text writer to the callback and disposes both
        /// when it returns, so buffered text reaches the file before the next section is appended.
        /// Create starts a new file; Append adds after whatever binary data was written earlier.
        /// </summary>
        private static void WriteVtkText(string path, System.IO.FileMode mode, Action<TextWriter> write)
        {
            using (FileStream stream = new FileStream(path, mode, System.IO.FileAccess.Write))
            using (StreamWriter writer = new StreamWriter(stream))
            {
                write(writer);
            }
        }

        /// <summary>
        /// Appends raw bytes through a BinaryWriter on a fresh stream. Text and binary writers
        /// buffer separately, so alternating these two helpers, each closing its stream before
        /// returning, keeps the sections in the file in call order.
        /// </summary>
        private static void WriteVtkBinary(string path, Action<BinaryWriter> write)
        {
            using (FileStream stream = new FileStream(path, System.IO.FileMode.Append, System.IO.FileAccess.Write))
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                write(writer);
            }
        }

        /// <summary>
        /// Writes a legacy VTK unstructured grid: header and POINTS line as text, the coordinates
        /// from writePoints as binary, then the CELLS and CELL_TYPES sections. Every cell is
        /// written as a hexahedron of eight point indices taken from cells, which must be 0-based
        /// rows of the point list that writePoints emits. The file is created anew here, so any
        /// CELL_DATA block has to be appended by the caller afterwards.
        /// </summary>
        private void WriteVtkGrid(string path, string title, int pointCount, Action<BinaryWriter> writePoints, int[,] cells, int cellCount)
        {
            WriteVtkText(path, System.IO.FileMode.Create, writer =>
            {
                // The header lines follow the legacy VTK layout: version line, a free title line,
                // the BINARY keyword and the dataset kind.
                writer.WriteLine("# vtk DataFile Version 2.0");
                writer.WriteLine(title);
                writer.WriteLine("BINARY");
                writer.WriteLine("DATASET UNSTRUCTURED_GRID");
                // This count must match the number of points writePoints emits, three values each,
                // or readers will misalign every later section.
                writer.WriteLine("POINTS {0:d} float", pointCount);
            });
            // Binary point data follows the header directly; the legacy VTK binary format expects
            // big-endian data, and every value written here and in the sections below goes through
            // a convertEndian helper.
            WriteVtkBinary(path, writePoints);
            WriteVtkText(path, System.IO.FileMode.Append, writer =>
            {
                // Closes the binary block with a line break so the next keyword starts on its own
                // line.
                writer.WriteLine("");
                // The second number is the total count of integers in the section: each cell
                // writes its vertex count 8 plus eight indices, so 9 per cell; 10 cells give 90.
                writer.WriteLine("CELLS {0:d} {1:d}", cellCount, 9 * cellCount);
            });
            WriteVtkBinary(path, writer =>
            {
                for (int n = 0; n < cellCount; n++)
                {
                    // Leading vertex count of each cell record, followed by its eight corner rows
                    // in CornerOffsets order.
                    writer.Write(convertEndianInt(8));
                    for (int corner = 0; corner < 8; corner++)
                    {
                        writer.Write(convertEndianInt(cells[n, corner]));
                    }
                }
            });
            WriteVtkText(path, System.IO.FileMode.Append, writer =>
            {
                writer.WriteLine("");
                writer.WriteLine("CELL_TYPES {0:d}", cellCount);
            });
            WriteVtkBinary(path, writer =>
            {
                for (int n = 0; n < cellCount; n++)
                {
                    // 12 is the VTK cell type code for a hexahedron, written once per cell.
                    writer.Write(convertEndianInt(12));
                }
            });
        }

        /// <summary>
        /// Runs the whole 3D job on the UI thread: output-path dialog, input reading, preparation
        /// of VTK geometry, setup through pml_setting_3D, then tx time steps. Read errors show a
        /// message and set IsAborting but let the method go on; the flag is acted on by the checks
        /// inside the later loops and by the status label at the end.
        /// </summary>
        private void FDTD_3D()
        {
            // Proposes the current input's trimmed name as the output file name.
            saveFileDialog1.FileName = currentFileNameTrim;

            // Everything below runs only when the user confirms the dialog; a cancel leaves the
            // form and its title untouched.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The method blocks the message loop, so DoEvents is called after label
                    // changes to let them repaint.
                    progressLabelAll.Text = "Initializing";
                    Application.DoEvents();
                    // Grid arrays carry two extra slots per axis so indices 0 and ix+1 (likewise
                    // for j and k) can hold the outer ring of cells, while the cell loops below
                    // mostly run over 1..ix.
                    short[, ,] type = new short[ix + 2, jx + 2, kx + 2];
                    short[, ,] vibType = new short[ix + 2, jx + 2, kx + 2];
                    short[, , ,] typeP = new short[ix + 2, jx + 2, kx + 2, 3];
                    short[, , ,] vironP = new short[ix + 2, jx + 2, kx + 2, 3];
                    short[, , ,] Vx = new short[ix + 2, jx + 2, kx + 2, 3];
                    short[, , ,] Vy = new short[ix + 2, jx + 2, kx + 2, 3];
                    // Nineteen tables indexed by a cell's type code: slot 0 gets fixed values
                    // after reading and slots 1..mediumCount come from the .fdc file, so up to 256
                    // types fit in 257 slots.
                    double[] medium0 = new double[257];
                    double[] medium1 = new double[257];
                    double[] medium2 = new double[257];
                    double[] medium3 = new double[257];
                    double[] medium4 = new double[257];
                    double[] medium5 = new double[257];
                    double[] medium6 = new double[257];
                    double[] medium7 = new double[257];
                    double[] medium8 = new double[257];
                    double[] medium9 = new double[257];
                    double[] medium10 = new double[257];
                    double[] medium11 = new double[257];
                    double[] medium12 = new double[257];
                    double[] medium13 = new double[257];
                    double[] medium14 = new double[257];
                    double[] medium15 = new double[257];
                    double[] medium16 = new double[257];
                    double[] medium17 = new double[257];
                    double[] medium18 = new double[257];
                    // Per-type triples: vib rows share the medium numbering (1..mediumCount, row 0
                    // fixed), while vifr, vilo and vint use row 1 for fixed values and rows
                    // 2..surfaceCount+1 for file records.
                    double[,] vib = new double[257, 3];
                    double[,] vifr = new double[257, 3];
                    double[,] vilo = new double[257, 3];
                    double[,] vint = new double[257, 3];
                    // Seven values per record, stored from row 1 up to surfCount.
                    double[,] video = new double[131072, 7];
                    // One integer per type code, read for 1..mediumCount with slot 0 fixed; it is
                    // written to the output header for receivers and multiplies the displacement
                    // sums in the step loop.
                    int[] vifs = new int[257];
                    // Three arrays per component handed to the FDTD_CORE updates; the displacement
                    // pass adds vx1 + vx2 + vx3 and the matching y and z sums.
                    double[,,] vx1 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] vx2 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] vx3 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] vy1 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] vy2 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] vy3 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] vz1 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] vz2 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] vz3 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] vxAux = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] vyAux = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] vzAux = new double[ix + 2, jx + 2, kx + 2];
                    // Three-by-three values per cell, set to zero explicitly before the setup
                    // call.
                    double[,,,,] pml1 = new double[ix + 2, jx + 2, kx + 2, 3, 3];
                    double[,,,,] pml2 = new double[ix + 2, jx + 2, kx + 2, 3, 3];
                    double[,,,,] pml3 = new double[ix + 2, jx + 2, kx + 2, 3, 3];
                    double[,,] normX1 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] normX2 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] normX3 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] normY1 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] normY2 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] normY3 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] normZ1 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] normZ2 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] normZ3 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] shearXY1 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] shearXY2 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] shearYZ1 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] shearYZ2 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] shearZX1 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,] shearZX2 = new double[ix + 2, jx + 2, kx + 2];
                    double[,,,] pmlMask = new double[ix + 2, jx + 2, kx + 2, 3];
                    double[,,,,] pmlCoef = new double[ix + 2, jx + 2, kx + 2, 3, 3];
                    double[,,,] stressAux = new double[ix + 2, jx + 2, kx + 2, 3];
                    double[,,,] velHistory = new double[ix + 2, jx + 2, kx + 2, 3];
                    double[,,] pressure = new double[ix + 2, jx + 2, kx + 2];
                    // One entry per time step: source holds the values read for the first tdr
                    // steps and zero after them, sourceSum the running total.
                    double[] source = new double[tx];
                    double[] sourceSum = new double[tx];
                    double[,,,] cellSize = new double[ix + 2, jx + 2, kx + 2, 3];
                    double[,,,] velocityOut = new double[ix + 2, jx + 2, kx + 2, 3];
                    double[,,,] displacement = new double[ix + 2, jx + 2, kx + 2, 3];
                    double[,,,] solidFace = new double[ix + 2, jx + 2, kx + 2, 3];
                    double[,,,] deformed = new double[ix + 2, jx + 2, kx + 2, 3];
                    // Grid-point coordinates along each axis, built as running sums of cell sizes
                    // from the a4r, a5r and a6r origins.
                    double[] xx = new double[ix + 2];
                    double[] yy = new double[jx + 2];
                    double[] zz = new double[kx + 2];
                    // Tables built for VTK output: point rows hold (i, j, k), cell rows hold eight
                    // 0-based point rows, and fluidCellPos keeps each fluid cell's (i, j, k) in
                    // the same order as fluidCells.
                    int[,] solidPoints, solidCells, fluidPoints, fluidCells, fluidCellPos;
                    double a1r = 0.0, a1l = 0.0, a2r = 0.0, a2l = 0.0, a3r = 0.0, a3l = 0.0;
                    double a4r = 0.0, a4l = 0.0, a5r = 0.0, a5l = 0.0, a6r = 0.0, a6l = 0.0;
                    int mediumCount = 0, surfaceCount = 0, surfCount = 0, lengthFDS = 0, receiverCount = 0, planeCount = 0;
                    int option1 = 0, option2 = 0, option3 = 0, dmin = 0, dmax = 0;
                    int outputMode = 0, outputInterval = 0, vtkInterval = 0;
                    double deformScale = 0.0;
                    double dl = 0.0;
                    int solidCellCount = 0, fluidCellCount = 0, solidPointCount = 0, fluidPointCount = 0;
                    // Receiver and plane tables are fixed at 65536 slots; receiverValue is read
                    // from index 1 on.
                    int[] receiverId = new int[65536];
                    int[] receiverI = new int[65536];
                    int[] receiverJ = new int[65536];
                    int[] receiverK = new int[65536];
                    int[] planeAxis = new int[65536];
                    int[] planeIndex = new int[65536];
                    double[] receiverValue = new double[65536];
                    Application.DoEvents();
                    // The log goes next to the chosen output with its extension replaced by .out;
                    // everything after the last dot is dropped.
                    int dotIndex = saveFileDialog1.FileName.LastIndexOf('.');
                    string logPath = saveFileDialog1.FileName.Substring(0, dotIndex) + ".out";
                    // The log stays open for the whole run, and each later stage writes a time
                    // stamp into it, which shows where time is spent.
                    using (TextWriter logWriter = File.CreateText(logPath))
                    {
                        logWriter.WriteLine("VA-FDTD SOLVER 3D");
                        logWriter.WriteLine("Process           start     : " + DateTime.Now.ToString());
                        int fdcDot = currentFileName.LastIndexOf('.');
                        // The inputs sit beside the current input file with the same stem and the
                        // extensions .fdc and .fds.
                        string fdcPath = currentFileName.Substring(0, fdcDot) + ".fdc";
                        using (FileStream fdcFile = new FileStream(fdcPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                        using (BinaryReader fdcReader = new BinaryReader(fdcFile))
                        {
                            try
                            {
                                progressLabelAll.Text = "Reading";
                                // Every .fdc field, integer fields included, is stored as a double
                                // and read in a fixed order; integer fields are truncated by the
                                // cast. The first value and the two after a6l are read and
                                // discarded only to keep the position.
                                fdcReader.ReadDouble();
                                ix = (int)fdcReader.ReadDouble();
                                jx = (int)fdcReader.ReadDouble();
                                kx = (int)fdcReader.ReadDouble();
                                tx = (int)fdcReader.ReadDouble();
                                a1r = fdcReader.ReadDouble();
                                a1l = fdcReader.ReadDouble();
                                a2r = fdcReader.ReadDouble();
                                a2l = fdcReader.ReadDouble();
                                a3r = fdcReader.ReadDouble();
                                a3l = fdcReader.ReadDouble();
                                a4r = fdcReader.ReadDouble();
                                a4l = fdcReader.ReadDouble();
                                a5r = fdcReader.ReadDouble();
                                a5l = fdcReader.ReadDouble();
                                a6r = fdcReader.ReadDouble();
                                a6l = fdcReader.ReadDouble();
                                fdcReader.ReadDouble();
                                fdcReader.ReadDouble();
                                dmin = (int)fdcReader.ReadDouble();
                                dmax = (int)fdcReader.ReadDouble();
                                option1 = (int)fdcReader.ReadDouble();
                                option2 = (int)fdcReader.ReadDouble();
                                option3 = (int)fdcReader.ReadDouble();
                                // tdr is read before the source loop because it sets how many
                                // source samples follow in the file.
                                tdr = (int)fdcReader.ReadDouble();
                                // Builds sourceSum as a running total and holds it flat once the
                                // read samples end. Example: tdr = 3 with samples 1, 2, 3 and tx =
                                // 5 gives source 1, 2, 3, 0, 0 and sourceSum 1, 3, 6, 6, 6. When
                                // tdr exceeds tx only tx samples are read.
                                double sum = 0.0;
                                for (int n = 0; n < tx; n++)
                                {
                                    if (n < tdr)
                                    {
                                        source[n] = fdcReader.ReadDouble();
                                        sum += source[n];
                                        sourceSum[n] = sum;
                                    }
                                    else
                                    {
                                        source[n] = 0.0;
                                        sourceSum[n] = sum;
                                    }
                                }
                                // Each receiver record is four doubles: id, then the i, j and k
                                // indices of its cell.
                                receiverCount = (int)fdcReader.ReadDouble();
                                for (int n = 0; n < receiverCount; n++)
                                {
                                    receiverId[n] = (int)fdcReader.ReadDouble();
                                    receiverI[n] = (int)fdcReader.ReadDouble();
                                    receiverJ[n] = (int)fdcReader.ReadDouble();
                                    receiverK[n] = (int)fdcReader.ReadDouble();
                                }
                                // Each plane record is an axis code, of which 0, 1 and 2 are
                                // handled by the output pass, and an index along that axis.
                                planeCount = (int)fdcReader.ReadDouble();
                                for (int n = 0; n < planeCount; n++)
                                {
                                    planeAxis[n] = (int)fdcReader.ReadDouble();
                                    planeIndex[n] = (int)fdcReader.ReadDouble();
                                }
                                // outputMode selects the outputs: 0 writes both kinds, 1 only the
                                // source, header, receiver and plane files, 2 only the VTK grids.
                                outputMode = (int)fdcReader.ReadDouble();
                                // outputInterval and vtkInterval are divisors in the step loop, so
                                // each must be nonzero whenever its output is enabled.
                                outputInterval = (int)fdcReader.ReadDouble();
                                vtkInterval = (int)fdcReader.ReadDouble();
                                deformScale = fdcReader.ReadDouble();
                                // Each medium record is 23 doubles: one for each of the 19 tables,
                                // three vib values and a vifs value, all stored at index m+1.
                                mediumCount = (int)fdcReader.ReadDouble();
                                for (int m = 0; m < mediumCount; m++)
                                {
                                    medium0[m + 1] = fdcReader.ReadDouble();
                                    medium1[m + 1] = fdcReader.ReadDouble();
                                    medium2[m + 1] = fdcReader.ReadDouble();
                                    medium3[m + 1] = fdcReader.ReadDouble();
                                    medium4[m + 1] = fdcReader.ReadDouble();
                                    medium5[m + 1] = fdcReader.ReadDouble();
                                    medium6[m + 1] = fdcReader.ReadDouble();
                                    medium7[m + 1] = fdcReader.ReadDouble();
                                    medium8[m + 1] = fdcReader.ReadDouble();
                                    medium9[m + 1] = fdcReader.ReadDouble();
                                    medium10[m + 1] = fdcReader.ReadDouble();
                                    medium11[m + 1] = fdcReader.ReadDouble();
                                    medium12[m + 1] = fdcReader.ReadDouble();
                                    medium13[m + 1] = fdcReader.ReadDouble();
                                    medium14[m + 1] = fdcReader.ReadDouble();
                                    medium15[m + 1] = fdcReader.ReadDouble();
                                    medium16[m + 1] = fdcReader.ReadDouble();
                                    medium17[m + 1] = fdcReader.ReadDouble();
                                    medium18[m + 1] = fdcReader.ReadDouble();
                                    vib[m + 1, 0] = fdcReader.ReadDouble();
                                    vib[m + 1, 1] = fdcReader.ReadDouble();
                                    vib[m + 1, 2] = fdcReader.ReadDouble();
                                    vifs[m + 1] = (int)fdcReader.ReadDouble();
                                }
                                // Each record fills the vifr, vilo and vint triples at row n+2.
                                surfaceCount = (int)fdcReader.ReadDouble();
                                for (int n = 0; n < surfaceCount; n++)
                                {
                                    vifr[n + 2, 0] = fdcReader.ReadDouble();
                                    vifr[n + 2, 1] = fdcReader.ReadDouble();
                                    vifr[n + 2, 2] = fdcReader.ReadDouble();
                                    vilo[n + 2, 0] = fdcReader.ReadDouble();
                                    vilo[n + 2, 1] = fdcReader.ReadDouble();
                                    vilo[n + 2, 2] = fdcReader.ReadDouble();
                                    vint[n + 2, 0] = fdcReader.ReadDouble();
                                    vint[n + 2, 1] = fdcReader.ReadDouble();
                                    vint[n + 2, 2] = fdcReader.ReadDouble();
                                }
                                surfCount = (int)fdcReader.ReadDouble();
                                // Too many records for the array: reading stops here and the
                                // FormatException handler below reports the failed read.
                                if (surfCount > 131070)
                                {
                                    MessageBox.Show("Reading fdc file failed", "surfCount overflow");
                                    IsAborting = true;
                                    throw new FormatException();
                                }
                                // Records land in rows 1..surfCount; row 0 keeps its zeros.
                                for (int n = 0; n < surfCount; n++)
                                {
                                    video[n + 1, 0] = fdcReader.ReadDouble();
                                    video[n + 1, 1] = fdcReader.ReadDouble();
                                    video[n + 1, 2] = fdcReader.ReadDouble();
                                    video[n + 1, 3] = fdcReader.ReadDouble();
                                    video[n + 1, 4] = fdcReader.ReadDouble();
                                    video[n + 1, 5] = fdcReader.ReadDouble();
                                    video[n + 1, 6] = fdcReader.ReadDouble();
                                }
                                // lengthFDS sets how many records are read from the .fds file
                                // below.
                                lengthFDS = (int)fdcReader.ReadDouble();
                                dl = fdcReader.ReadDouble();
                                // Three sizes for each of the (ix+2)(jx+2)(kx+2) cells, outer ring
                                // included, with k varying fastest. Example: ix = jx = kx = 2
                                // gives 4 × 4 × 4 = 64 cells and 192 doubles.
                                for (int i = 0; i <= ix + 1; i++)
                                {
                                    for (int j = 0; j <= jx + 1; j++)
                                    {
                                        for (int k = 0; k <= kx + 1; k++)
                                        {
                                            cellSize[i, j, k, 0] = fdcReader.ReadDouble();
                                            cellSize[i, j, k, 1] = fdcReader.ReadDouble();
                                            cellSize[i, j, k, 2] = fdcReader.ReadDouble();
                                        }
                                    }
                                }
                            }
                            catch (NullReferenceException)
                            {
                                // The three handlers show the same message; fields not reached
                                // before the failure keep their defaults.
                                MessageBox.Show("Reading fdc file failed", "Read File Error");
                                IsAborting = true;
                            }
                            catch (EndOfStreamException)
                            {
                                MessageBox.Show("Reading fdc file failed", "Read File Error");
                                IsAborting = true;
                            }
                            catch (FormatException)
                            {
                                MessageBox.Show("Reading fdc file failed", "Read File Error");
                                IsAborting = true;
                            }
                        }
                        Application.DoEvents();
                        // Slot 0 of every table describes type-0 cells, which include the outer
                        // ring: medium7 to medium9 and medium16 to medium18 get 1.0, the rest 0.0.
                        // Where only medium9 is consulted, as in the solidFace passes, a type-0
                        // cell therefore reads as solid.
                        medium0[0] = 0.0;
                        medium1[0] = 0.0;
                        medium2[0] = 0.0;
                        medium3[0] = 0.0;
                        medium4[0] = 0.0;
                        medium5[0] = 0.0;
                        medium6[0] = 0.0;
                        medium7[0] = 1.0;
                        medium8[0] = 1.0;
                        medium9[0] = 1.0;
                        medium10[0] = 0.0;
                        medium11[0] = 0.0;
                        medium12[0] = 0.0;
                        medium13[0] = 0.0;
                        medium14[0] = 0.0;
                        medium15[0] = 0.0;
                        medium16[0] = 1.0;
                        medium17[0] = 1.0;
                        medium18[0] = 1.0;
                        // vib row 0 belongs to type 0 and is set to zeros.
                        vib[0, 0] = 0.0;
                        vib[0, 1] = 0.0;
                        vib[0, 2] = 0.0;
                        // vifs for type 0 is fixed at 1000000; this value multiplies displacement
                        // sums of type-0 cells and goes into the header for receivers in type-0
                        // cells.
                        vifs[0] = 1000000;
                        // Row 1 of vifr, vilo and vint holds fixed values (zeros, zeros, ones);
                        // file records start at row 2.
                        vifr[1, 0] = 0.0;
                        vifr[1, 1] = 0.0;
                        vifr[1, 2] = 0.0;
                        vilo[1, 0] = 0.0;
                        vilo[1, 1] = 0.0;
                        vilo[1, 2] = 0.0;
                        vint[1, 0] = 1.0;
                        vint[1, 1] = 1.0;
                        vint[1, 2] = 1.0;
                        try
                        {
                            // The .fds path is derived like the .fdc path; a missing file shows a
                            // message and sets IsAborting.
                            int fdsDot = currentFileName.LastIndexOf('.');
                            string fdsPath = currentFileName.Substring(0, fdsDot) + ".fds";
                            using (FileStream fdsFile = new FileStream(fdsPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                            using (BinaryReader fdsReader = new BinaryReader(fdsFile))
                            {
                                try
                                {
                                    // Record n, counted from 1, is decoded into (ci, cj, ck) with
                                    // k fastest and strides kx+1 and (jx+1)(kx+1), so records
                                    // address indices 0..jx in j and 0..kx in k. Example: jx = 2,
                                    // kx = 3, n = 17: n-1 = 16 gives ci = 16 / 12 = 1, cj = (16 /
                                    // 4) mod 3 = 1, ck = 16 mod 4 = 0.
                                    for (int n = 1; n <= lengthFDS; n++)
                                    {
                                        int ci, cj, ck;
                                        ci = (int)((double)(n - 1) / (double)((jx + 1) * (kx + 1)));
                                        Math.DivRem((int)((double)(n - 1) / (double)(kx + 1)), jx + 1, out cj);
                                        Math.DivRem(n - 1, kx + 1, out ck);
                                        // Each record is fourteen little-endian Int16 values:
                                        // type, vibType, then three each of typeP, vironP, Vx and
                                        // Vy.
                                        type[ci, cj, ck] = fdsReader.ReadInt16();
                                        vibType[ci, cj, ck] = fdsReader.ReadInt16();
                                        typeP[ci, cj, ck, 0] = fdsReader.ReadInt16();
                                        typeP[ci, cj, ck, 1] = fdsReader.ReadInt16();
                                        typeP[ci, cj, ck, 2] = fdsReader.ReadInt16();
                                        vironP[ci, cj, ck, 0] = fdsReader.ReadInt16();
                                        vironP[ci, cj, ck, 1] = fdsReader.ReadInt16();
                                        vironP[ci, cj, ck, 2] = fdsReader.ReadInt16();
                                        Vx[ci, cj, ck, 0] = fdsReader.ReadInt16();
                                        Vx[ci, cj, ck, 1] = fdsReader.ReadInt16();
                                        Vx[ci, cj, ck, 2] = fdsReader.ReadInt16();
                                        Vy[ci, cj, ck, 0] = fdsReader.ReadInt16();
                                        Vy[ci, cj, ck, 1] = fdsReader.ReadInt16();
                                        Vy[ci, cj, ck, 2] = fdsReader.ReadInt16();
                                    }
                                }
                                catch (NullReferenceException)
                                {
                                    MessageBox.Show("Reading fds file failed", "Read File Error");
                                    IsAborting = true;
                                }
                                catch (EndOfStreamException)
                                {
                                    MessageBox.Show("Reading fds file failed", "Read File Error");
                                    IsAborting = true;
                                }
                                catch (FormatException)
                                {
                                    MessageBox.Show("Reading fds file failed", "Read File Error");
                                    IsAborting = true;
                                }
                            }
                        }
                        catch (FileNotFoundException)
                        {
                            MessageBox.Show("Reading fds file failed", "Read File Error");
                            IsAborting = true;
                        }
                        Application.DoEvents();
                        // Sets every pml1, pml2 and pml3 entry to zero over all cells and index
                        // pairs before setup.
                        for (int i = 0; i <= ix + 1; i++)
                        {
                            for (int j = 0; j <= jx + 1; j++)
                            {
                                for (int k = 0; k <= kx + 1; k++)
                                {
                                    for (int m = 0; m <= 2; m++)
                                    {
                                        for (int n = 0; n <= 2; n++)
                                        {
                                            pml1[i, j, k, m, n] = 0.0;
                                            pml2[i, j, k, m, n] = 0.0;
                                            pml3[i, j, k, m, n] = 0.0;
                                        }
                                    }
                                }
                            }
                        }
                        // Forces the outer ring of cells, any index 0 or max+1, to type 0, vibType
                        // 1, vironP 0 and typeP 1. It runs after the .fds read, so it overrides
                        // file values there, and type 0 keeps the ring out of every IsCellOf
                        // result.
                        for (int i = 0; i <= ix + 1; i++)
                        {
                            for (int j = 0; j <= jx + 1; j++)
                            {
                                for (int k = 0; k <= kx + 1; k++)
                                {
                                    if (i == 0 || i == ix + 1 || j == 0 || j == jx + 1 || k == 0 || k == kx + 1)
                                    {
                                        type[i, j, k] = 0;
                                        vibType[i, j, k] = 1;
                                        for (int m = 0; m <= 2; m++)
                                        {
                                            vironP[i, j, k, m] = 0;
                                            typeP[i, j, k, m] = 1;
                                        }
                                    }
                                }
                            }
                        }
                        Application.DoEvents();
                        // Receiver and plane outputs start here: a _source file, a header in the
                        // chosen output file and one empty _rpt file per receiver.
                        if (outputMode == 0 || outputMode == 1)
                        {
                            int srcDot = saveFileDialog1.FileName.LastIndexOf('.');
                            string srcPath = saveFileDialog1.FileName.Substring(0, srcDot) + "_source";
                            using (FileStream sourceFile = new FileStream(srcPath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                            using (BinaryWriter sourceWriter = new BinaryWriter(sourceFile))
                            {
                                try
                                {
                                    // Writes the first tdr source samples as raw doubles,
                                    // little-endian as BinaryWriter writes them.
                                    for (int n = 0; n < tdr; n++)
                                    {
                                        sourceWriter.Write(source[n]);
                                    }
                                }
                                catch (NullReferenceException)
                                {
                                    MessageBox.Show("Writing source file failed", "Write File Error");
                                    IsAborting = true;
                                }
                            }
                            using (FileStream outputFile = new FileStream(saveFileDialog1.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                            using (BinaryWriter outputWriter = new BinaryWriter(outputFile))
                            {
                                try
                                {
                                    // Header layout, all doubles: dl, ix, jx, kx, tx,
                                    // outputInterval, the twelve a-values, receiver count,
                                    // receiver ids, each receiver cell's vifs value, plane count,
                                    // plane axes, then cell sizes along x, y and z.
                                    outputWriter.Write(dl);
                                    outputWriter.Write((double)ix);
                                    outputWriter.Write((double)jx);
                                    outputWriter.Write((double)kx);
                                    outputWriter.Write((double)tx);
                                    outputWriter.Write((double)outputInterval);
                                    outputWriter.Write(a1r);
                                    outputWriter.Write(a1l);
                                    outputWriter.Write(a2r);
                                    outputWriter.Write(a2l);
                                    outputWriter.Write(a3r);
                                    outputWriter.Write(a3l);
                                    outputWriter.Write(a4r);
                                    outputWriter.Write(a4l);
                                    outputWriter.Write(a5r);
                                    outputWriter.Write(a5l);
                                    outputWriter.Write(a6r);
                                    outputWriter.Write(a6l);
                                    outputWriter.Write((double)receiverCount);
                                    for (int n = 0; n < receiverCount; n++)
                                    {
                                        outputWriter.Write((double)receiverId[n]);
                                    }
                                    for (int n = 0; n < receiverCount; n++)
                                    {
                                        // Looks up the type code at each receiver's cell and
                                        // writes the vifs value of that type.
                                        outputWriter.Write((double)vifs[(int)type[receiverI[n], receiverJ[n], receiverK[n]]]);
                                    }
                                    outputWriter.Write((double)planeCount);
                                    for (int n = 0; n < planeCount; n++)
                                    {
                                        outputWriter.Write((double)planeAxis[n]);
                                    }
                                    // Sizes per axis are taken from the row through index 1 on the
                                    // other two axes, so the header describes the grid as if sizes
                                    // varied only along their own axis.
                                    for (int i = 1; i <= ix; i++)
                                    {
                                        outputWriter.Write(cellSize[i, 1, 1, 0]);
                                    }
                                    for (int j = 1; j <= jx; j++)
                                    {
                                        outputWriter.Write(cellSize[1, j, 1, 1]);
                                    }
                                    for (int k = 1; k <= kx; k++)
                                    {
                                        outputWriter.Write(cellSize[1, 1, k, 2]);
                                    }
                                }
                                catch (NullReferenceException)
                                {
                                    MessageBox.Show("Writing ini file failed", "Write File Error");
                                    IsAborting = true;
                                }
                            }
                            // FileMode.Create truncates or creates each _rpt file so the step loop
                            // appends to an empty file. Receiver n uses the suffix _rpt followed
                            // by n, counted from 0.
                            for (int n = 0; n < receiverCount; n++)
                            {
                                int rptDot = saveFileDialog1.FileName.LastIndexOf('.');
                                string rptPath = saveFileDialog1.FileName.Substring(0, rptDot) + "_rpt" + n;
                                using (new FileStream(rptPath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                                {
                                }
                            }
                        }
                        // VTK preparation: clears solidFace, builds point coordinates, then counts
                        // solid cells and solid points.
                        if (outputMode == 0 || outputMode == 2)
                        {
                            for (int i = 0; i <= ix + 1; i++)
                            {
                                for (int j = 0; j <= jx + 1; j++)
                                {
                                    for (int k = 0; k <= kx + 1; k++)
                                    {
                                        for (int m = 0; m <= 2; m++)
                                        {
                                            solidFace[i, j, k, m] = 0.0;
                                        }
                                    }
                                }
                            }
                            Application.DoEvents();
                            logWriter.WriteLine("Preprocess for ParaView out : " + DateTime.Now.ToString());
                            // Point coordinates as running sums. Example: a4r = 0 with x sizes 0.1
                            // and 0.2 gives xx = 0, 0.1, 0.3.
                            xx[0] = a4r;
                            for (int i = 1; i <= ix; i++)
                            {
                                xx[i] = xx[i - 1] + cellSize[i, 1, 1, 0];
                            }
                            yy[0] = a5r;
                            for (int j = 1; j <= jx; j++)
                            {
                                yy[j] = yy[j - 1] + cellSize[1, j, 1, 1];
                            }
                            zz[0] = a6r;
                            for (int k = 1; k <= kx; k++)
                            {
                                zz[k] = zz[k - 1] + cellSize[1, 1, k, 2];
                            }
                            Application.DoEvents();
                            logWriter.WriteLine("ParaView-solid cell  count  : " + DateTime.Now.ToString());
                            // Solid cells are counted over 1..ix, 1..jx, 1..kx with the same test
                            // the association pass uses, so the count matches the rows filled
                            // later.
                            solidCellCount = 0;
                            for (int i = 1; i <= ix; i++)
                            {
                                for (int j = 1; j <= jx; j++)
                                {
                                    for (int k = 1; k <= kx; k++)
                                    {
                                        if (IsCellOf(type, vibType, medium9, i, j, k, true))
                                        {
                                            solidCellCount++;
                                        }
                                    }
                                }
                            }
                            Application.DoEvents();
                            logWriter.WriteLine("ParaView-solid point count  : " + DateTime.Now.ToString());
                            // Points run 0..ix on each axis, one more than the cells, since the
                            // lowest corner of cell 1 is point 0.
                            solidPointCount = 0;
                            for (int i = 0; i <= ix; i++)
                            {
                                for (int j = 0; j <= jx; j++)
                                {
                                    for (int k = 0; k <= kx; k++)
                                    {
                                        if (PointTouches(type, vibType, medium9, i, j, k, true))
                                        {
                                            solidPointCount++;
                                        }
                                    }
                                }
                            }
                            Application.DoEvents();
                        }
                        // Allocated outside the outputMode test so the arrays exist, empty, when
                        // outputMode is 1 and the counts stay 0.
                        solidPoints = new int[solidPointCount, 3];
                        solidCells = new int[solidCellCount, 8];
                        if (outputMode == 0 || outputMode == 2)
                        {
                            logWriter.WriteLine("ParaView-solid point index  : " + DateTime.Now.ToString());
                            // Lists solid points in the same i, j, k order and with the same test
                            // as the count above, so rows 0..solidPointCount-1 are filled exactly.
                            int solidPointIndex = 0;
                            for (int i = 0; i <= ix; i++)
                            {
                                for (int j = 0; j <= jx; j++)
                                {
                                    for (int k = 0; k <= kx; k++)
                                    {
                                        if (PointTouches(type, vibType, medium9, i, j, k, true))
                                        {
                                            solidPointIndex++;
                                            solidPoints[solidPointIndex - 1, 0] = i;
                                            solidPoints[solidPointIndex - 1, 1] = j;
                                            solidPoints[solidPointIndex - 1, 2] = k;
                                        }
                                    }
                                }
                            }
                            Application.DoEvents();
                            // The progress bar follows i through the association pass, the slowest
                            // stage because each cell scans the whole point list.
                            progressBarAll.Minimum = 0;
                            progressBarAll.Maximum = ix;
                            progressBarAll.Value = 0;
                            progressLabelAll.Text = "Solid";
                            logWriter.WriteLine("ParaView-solid point assoc. : " + DateTime.Now.ToString());
                            int solidCellIndex = 0;
                            for (int i = 1; i <= ix; i++)
                            {
                                for (int j = 1; j <= jx; j++)
                                {
                                    for (int k = 1; k <= kx; k++)
                                    {
                                        if (IsCellOf(type, vibType, medium9, i, j, k, true))
                                        {
                                            solidCellIndex++;
                                            // The cell row index is the running count minus one,
                                            // matching the order in which cells were counted.
                                            AssociateCorners(solidPoints, solidPointCount, solidCells, solidCellIndex - 1, i, j, k);
                                        }
                                    }
                                }
                                progressBarAll.Increment(1);
                                Application.DoEvents();
                                // An abort here leaves the cells not yet reached with zero corner
                                // rows.
                                if (IsAborting || !Created)
                                {
                                    break;
                                }
                            }
                            // Fluid cells and points are counted with the solid flag set to false;
                            // these counts size the fluid arrays below.
                            logWriter.WriteLine("ParaView-fluid cell  count  : " + DateTime.Now.ToString());
                            fluidCellCount = 0;
                            for (int i = 1; i <= ix; i++)
                            {
                                for (int j = 1; j <= jx; j++)
                                {
                                    for (int k = 1; k <= kx; k++)
                                    {
                                        if (IsCellOf(type, vibType, medium9, i, j, k, false))
                                        {
                                            fluidCellCount++;
                                        }
                                    }
                                }
                            }
                            Application.DoEvents();
                            logWriter.WriteLine("ParaView-fluid point count  : " + DateTime.Now.ToString());
                            fluidPointCount = 0;
                            for (int i = 0; i <= ix; i++)
                            {
                                for (int j = 0; j <= jx; j++)
                                {
                                    for (int k = 0; k <= kx; k++)
                                    {
                                        if (PointTouches(type, vibType, medium9, i, j, k, false))
                                        {
                                            fluidPointCount++;
                                        }
                                    }
                                }
                            }
                        }
                        Application.DoEvents();
                        // Sized like the solid arrays for the same reason; fluidCellPos is needed
                        // later to fetch a pressure value for each fluid cell.
                        fluidPoints = new int[fluidPointCount, 3];
                        fluidCells = new int[fluidCellCount, 8];
                        fluidCellPos = new int[fluidCellCount, 3];
                        if (outputMode == 0 || outputMode == 2)
                        {
                            logWriter.WriteLine("ParaView-fluid point index  : " + DateTime.Now.ToString());
                            // Lists fluid points in the same order and with the same test as the
                            // fluid point count.
                            int fluidPointIndex = 0;
                            for (int i = 0; i <= ix; i++)
                            {
                                for (int j = 0; j <= jx; j++)
                                {
                                    for (int k = 0; k <= kx; k++)
                                    {
                                        if (PointTouches(type, vibType, medium9, i, j, k, false))
                                        {
                                            fluidPointIndex++;
                                            fluidPoints[fluidPointIndex - 1, 0] = i;
                                            fluidPoints[fluidPointIndex - 1, 1] = j;
                                            fluidPoints[fluidPointIndex - 1, 2] = k;
                                        }
                                    }
                                }
                            }
                            Application.DoEvents();
                            progressBarAll.Minimum = 0;
                            progressBarAll.Maximum = ix;
                            progressBarAll.Value = 0;
                            progressLabelAll.Text = "Fluid";
                            logWriter.WriteLine("ParaView-fluid point assoc. : " + DateTime.Now.ToString());
                            int fluidCellIndex = 0;
                            for (int i = 1; i <= ix; i++)
                            {
                                for (int j = 1; j <= jx; j++)
                                {
                                    for (int k = 1; k <= kx; k++)
                                    {
                                        if (IsCellOf(type, vibType, medium9, i, j, k, false))
                                        {
                                            fluidCellIndex++;
                                            AssociateCorners(fluidPoints, fluidPointCount, fluidCells, fluidCellIndex - 1, i, j, k);
                                        }
                                        // This check ends only the k loop; the check after the j
                                        // loop ends the whole pass once the current i sweep
                                        // finishes.
                                        Application.DoEvents();
                                        if (IsAborting || !Created)
                                        {
                                            break;
                                        }
                                    }
                                }
                                progressBarAll.Increment(1);
                                Application.DoEvents();
                                if (IsAborting || !Created)
                                {
                                    break;
                                }
                            }
                            logWriter.WriteLine("ParaView-fluid cell  index  : " + DateTime.Now.ToString());
                            // Records the (i, j, k) of each fluid cell in the order used for
                            // fluidCells, so row n of the pressure block matches cell n of the
                            // grid.
                            fluidCellIndex = 0;
                            for (int i = 1; i <= ix; i++)
                            {
                                for (int j = 1; j <= jx; j++)
                                {
                                    for (int k = 1; k <= kx; k++)
                                    {
                                        if (IsCellOf(type, vibType, medium9, i, j, k, false))
                                        {
                                            fluidCellIndex++;
                                            fluidCellPos[fluidCellIndex - 1, 0] = i;
                                            fluidCellPos[fluidCellIndex - 1, 1] = j;
                                            fluidCellPos[fluidCellIndex - 1, 2] = k;
                                        }
                                    }
                                }
                            }
                            Application.DoEvents();
                            logWriter.WriteLine("ParaView-solid/fluid judge  : " + DateTime.Now.ToString());
                            // solidFace[i, j, k, 0] marks the x face between cells i and i+1 when
                            // a neighbour is solid by medium9. At i = 0 and i = ix only the inner
                            // neighbour is checked; in between, either neighbour marks the face.
                            // vibType is not consulted here.
                            for (int i = 0; i <= ix; i++)
                            {
                                for (int j = 1; j <= jx; j++)
                                {
                                    for (int k = 1; k <= kx; k++)
                                    {
                                        if (i == 0)
                                        {
                                            if (medium9[(int)type[i + 1, j, k]] != 0.0)
                                            {
                                                solidFace[i, j, k, 0] = 1.0;
                                            }
                                        }
                                        else if (i == ix)
                                        {
                                            if (medium9[(int)type[i, j, k]] != 0.0)
                                            {
                                                solidFace[i, j, k, 0] = 1.0;
                                            }
                                        }
                                        else if (medium9[(int)type[i, j, k]] != 0.0 || medium9[(int)type[i + 1, j, k]] != 0.0)
                                        {
                                            solidFace[i, j, k, 0] = 1.0;
                                        }
                                    }
                                }
                            }
                            // Same rule for y faces, with j running 0..jx.
                            for (int i = 1; i <= ix; i++)
                            {
                                for (int j = 0; j <= jx; j++)
                                {
                                    for (int k = 1; k <= kx; k++)
                                    {
                                        if (j == 0)
                                        {
                                            if (medium9[(int)type[i, j + 1, k]] != 0.0)
                                            {
                                                solidFace[i, j, k, 1] = 1.0;
                                            }
                                        }
                                        else if (j == jx)
                                        {
                                            if (medium9[(int)type[i, j, k]] != 0.0)
                                            {
                                                solidFace[i, j, k, 1] = 1.0;
                                            }
                                        }
                                        else if (medium9[(int)type[i, j, k]] != 0.0 || medium9[(int)type[i, j + 1, k]] != 0.0)
                                        {
                                            solidFace[i, j, k, 1] = 1.0;
                                        }
                                    }
                                }
                            }
                            // Same rule for z faces, with k running 0..kx.
                            for (int i = 1; i <= ix; i++)
                            {
                                for (int j = 1; j <= jx; j++)
                                {
                                    for (int k = 0; k <= kx; k++)
                                    {
                                        if (k == 0)
                                        {
                                            if (medium9[(int)type[i, j, k + 1]] != 0.0)
                                            {
                                                solidFace[i, j, k, 2] = 1.0;
                                            }
                                        }
                                        else if (k == kx)
                                        {
                                            if (medium9[(int)type[i, j, k]] != 0.0)
                                            {
                                                solidFace[i, j, k, 2] = 1.0;
                                            }
                                        }
                                        else if (medium9[(int)type[i, j, k]] != 0.0 || medium9[(int)type[i, j, k + 1]] != 0.0)
                                        {
                                            solidFace[i, j, k, 2] = 1.0;
                                        }
                                    }
                                }
                            }
                            Application.DoEvents();
                        }
                        // One-time setup call that receives the geometry, tables and cell sizes
                        // along with pmlMask and pmlCoef, which are then passed to the step
                        // updates.
                        FDTD_CORE.Function.pml_setting_3D(ix, jx, kx, dl, type, vibType, typeP, medium0, medium1, medium2, medium3, vib, vifr, vilo, vint, pmlMask, pmlCoef, cellSize, vifs);
                        progressBarAll.Minimum = 0;
                        progressBarAll.Maximum = 100;
                        progressBarAll.Value = 0;
                        progressLabelAll.Text = "Start";
                        // Start time for the elapsed and predicted times shown by the progress
                        // block.
                        DateTime startTime = DateTime.Now;
                        double allSteps = (double)tx;
                        logWriter.WriteLine("Preprocess        completed : " + DateTime.Now.ToString());
                        logWriter.WriteLine("Calculation       start     : " + DateTime.Now.ToString());
                        // Each step runs the vx, vy and vz updates, tnorm_update_3D, receiver
                        // output, displacement accumulation, the txy, tyz and tzx updates and the
                        // store calls, then plane, VTK and progress output. An abort is checked
                        // between most stages, so a step can stop part-way.
                        for (int step = 1; step <= tx; step++)
                        {
                            FDTD_CORE.Function.vx_update_3D(step, ix, jx, kx, dmin, dmax, option1, option2, option3, tdr, dl, type, medium0, medium1, video, vironP, Vx, Vy, pmlCoef, vx1, vx2, vx3, vxAux, pml1, pml2, pml3, normX1, normX2, normX3, shearXY1, shearXY2, shearZX1, shearZX2, source, cellSize, vifs);
                            Application.DoEvents();
                            // DoEvents pumps pending window messages so the form stays responsive;
                            // the check then ends the run if IsAborting is set or the form is no
                            // longer created.
                            if (IsAborting || !Created)
                            {
                                break;
                            }
                            FDTD_CORE.Function.vy_update_3D(step, ix, jx, kx, dmin, dmax, option1, option2, option3, tdr, dl, type, medium0, medium2, video, vironP, Vx, Vy, pmlCoef, vy1, vy2, vy3, vyAux, pml1, pml2, pml3, normY1, normY2, normY3, shearYZ1, shearYZ2, shearXY1, shearXY2, source, cellSize, vifs);
                            Application.DoEvents();
                            if (IsAborting || !Created)
                            {
                                break;
                            }
                            FDTD_CORE.Function.vz_update_3D(step, ix, jx, kx, dmin, dmax, option1, option2, option3, tdr, dl, type, medium0, medium3, video, vironP, Vx, Vy, pmlCoef, vz1, vz2, vz3, vzAux, pml1, pml2, pml3, normZ1, normZ2, normZ3, shearZX1, shearZX2, shearYZ1, shearYZ2, source, cellSize, vifs);
                            Application.DoEvents();
                            if (IsAborting || !Created)
                            {
                                break;
                            }
                            // receiverValue, velocityOut and pressure are read right after this
                            // call by the receiver, plane and VTK outputs of the same step.
                            FDTD_CORE.Function.tnorm_update_3D(step, ix, jx, kx, dmax, option1, option2, option3, tx, dl, type, medium0, vibType, pmlMask, medium1, medium2, medium3, medium4, medium5, medium6, medium7, medium8, medium9, medium10, medium11, medium12, medium13, medium14, medium15, medium16, medium17, medium18, vironP, vx1, vx2, vx3, vy1, vy2, vy3, vz1, vz2, vz3, vxAux, vyAux, vzAux, normX1, normX2, normX3, normY1, normY2, normY3, normZ1, normZ2, normZ3, shearYZ1, shearYZ2, shearZX1, shearZX2, shearXY1, shearXY2, velocityOut, stressAux, pressure, sourceSum, receiverCount, receiverI, receiverJ, receiverK, receiverId, receiverValue, cellSize, vifs, outputMode);
                            if (outputMode == 0 || outputMode == 1)
                            {
                                for (int n = 0; n < receiverCount; n++)
                                {
                                    int rptDot = saveFileDialog1.FileName.LastIndexOf('.');
                                    string rptPath = saveFileDialog1.FileName.Substring(0, rptDot) + "_rpt" + n;
                                    using (FileStream rptFile = new FileStream(rptPath, System.IO.FileMode.Append, System.IO.FileAccess.Write))
                                    using (BinaryWriter rptWriter = new BinaryWriter(rptFile))
                                    {
                                        // Appends one double per step; receiverValue is read with
                                        // a +1 offset, so receiver 0 comes from slot 1. After a
                                        // full run each file holds tx doubles.
                                        rptWriter.Write(receiverValue[n + 1]);
                                    }
                                }
                            }
                            // Accumulates per-face displacement: each step adds the sum of the
                            // three component arrays times dl and the vifs value of the cell's
                            // type. Example: components summing to 2.0 with dl = 0.01 and vifs 1
                            // add 0.02. The face ranges match the solidFace passes.
                            if (outputMode == 0 || outputMode == 2)
                            {
                                for (int i = 0; i <= ix; i++)
                                {
                                    for (int j = 1; j <= jx; j++)
                                    {
                                        for (int k = 1; k <= kx; k++)
                                        {
                                            // vifs is an int table, so the scale is a whole
                                            // number.
                                            int scale = vifs[(int)type[i, j, k]];
                                            displacement[i, j, k, 0] += (vx1[i, j, k] + vx2[i, j, k] + vx3[i, j, k]) * dl * scale;
                                        }
                                    }
                                }
                                for (int i = 1; i <= ix; i++)
                                {
                                    for (int j = 0; j <= jx; j++)
                                    {
                                        for (int k = 1; k <= kx; k++)
                                        {
                                            int scale = vifs[(int)type[i, j, k]];
                                            displacement[i, j, k, 1] += (vy1[i, j, k] + vy2[i, j, k] + vy3[i, j, k]) * dl * scale;
                                        }
                                    }
                                }
                                for (int i = 1; i <= ix; i++)
                                {
                                    for (int j = 1; j <= jx; j++)
                                    {
                                        for (int k = 0; k <= kx; k++)
                                        {
                                            int scale = vifs[(int)type[i, j, k]];
                                            displacement[i, j, k, 2] += (vz1[i, j, k] + vz2[i, j, k] + vz3[i, j, k]) * dl * scale;
                                        }
                                    }
                                }
                            }
                            Application.DoEvents();
                            if (IsAborting || !Created)
                            {
                                break;
                            }
                            FDTD_CORE.Function.txy_update_3D(step, ix, jx, kx, dl, type, vibType, vironP, pmlMask, medium7, medium8, medium9, medium16, medium17, medium18, vx1, vx2, vx3, vy1, vy2, vy3, shearXY1, shearXY2, velHistory, cellSize, vifs);
                            Application.DoEvents();
                            if (IsAborting || !Created)
                            {
                                break;
                            }
                            FDTD_CORE.Function.tyz_update_3D(step, ix, jx, kx, dl, type, vibType, vironP, pmlMask, medium7, medium8, medium9, medium16, medium17, medium18, vy1, vy2, vy3, vz1, vz2, vz3, shearYZ1, shearYZ2, velHistory, cellSize, vifs);
                            Application.DoEvents();
                            if (IsAborting || !Created)
                            {
                                break;
                            }
                            FDTD_CORE.Function.tzx_update_3D(step, ix, jx, kx, dl, type, vibType, vironP, pmlMask, medium7, medium8, medium9, medium16, medium17, medium18, vz1, vz2, vz3, vx1, vx2, vx3, shearZX1, shearZX2, velHistory, cellSize, vifs);
                            Application.DoEvents();
                            if (IsAborting || !Created)
                            {
                                break;
                            }
                            // The store calls follow all updates of the step and receive
                            // velHistory along with each component's arrays.
                            FDTD_CORE.Function.vx_store_3D(step, ix, jx, kx, vx1, vx2, vx3, velHistory, vifs, type);
                            FDTD_CORE.Function.vy_store_3D(step, ix, jx, kx, vy1, vy2, vy3, velHistory, vifs, type);
                            FDTD_CORE.Function.vz_store_3D(step, ix, jx, kx, vz1, vz2, vz3, velHistory, vifs, type);
                            Application.DoEvents();
                            if (IsAborting || !Created)
                            {
                                break;
                            }
                            if (outputMode == 0 || outputMode == 1)
                            {
                                int outputRem;
                                // Plane slices are written on steps that are multiples of
                                // outputInterval. Example: outputInterval = 50 writes at steps 50,
                                // 100 and 150.
                                Math.DivRem(step, outputInterval, out outputRem);
                                if (outputRem == 0)
                                {
                                    for (int plane = 0; plane < planeCount; plane++)
                                    {
                                        int outDot = saveFileDialog1.FileName.LastIndexOf('.');
                                        string planeBase = saveFileDialog1.FileName.Substring(0, outDot);
                                        // File names carry the plane's 0-based number and the step
                                        // as eight digits; plane 2 at step 250 gives _p_2_00000250
                                        // and _u_2_00000250.
                                        string pressurePath = planeBase + "_p_" + plane + "_" + step.ToString("D8");
                                        string velocityPath = planeBase + "_u_" + plane + "_" + step.ToString("D8");
                                        using (FileStream pressureFile = new FileStream(pressurePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                                        using (BinaryWriter pressureWriter = new BinaryWriter(pressureFile))
                                        {
                                            // Pressure files hold a full slice: axis 0 writes jx ×
                                            // kx values with k fastest, axis 1 ix × kx, axis 2 ix
                                            // × jx. A cell gets its pressure when its type is
                                            // nonzero and its medium7 entry is 0.0, otherwise
                                            // 1E+30, so every position has a value and the size is
                                            // fixed. Any other axis code leaves the file empty.
                                            if (planeAxis[plane] == 0)
                                            {
                                                int pi = planeIndex[plane];
                                                for (int pj = 1; pj <= jx; pj++)
                                                {
                                                    for (int pk = 1; pk <= kx; pk++)
                                                    {
                                                        if (medium7[(int)type[pi, pj, pk]] == 0.0 && type[pi, pj, pk] != 0)
                                                        {
                                                            pressureWriter.Write(pressure[pi, pj, pk]);
                                                        }
                                                        else
                                                        {
                                                            pressureWriter.Write(1E+30);
                                                        }
                                                    }
                                                }
                                            }
                                            else if (planeAxis[plane] == 1)
                                            {
                                                int pj = planeIndex[plane];
                                                for (int pi = 1; pi <= ix; pi++)
                                                {
                                                    for (int pk = 1; pk <= kx; pk++)
                                                    {
                                                        if (medium7[(int)type[pi, pj, pk]] == 0.0 && type[pi, pj, pk] != 0)
                                                        {
                                                            pressureWriter.Write(pressure[pi, pj, pk]);
                                                        }
                                                        else
                                                        {
                                                            pressureWriter.Write(1E+30);
                                                        }
                                                    }
                                                }
                                            }
                                            else if (planeAxis[plane] == 2)
                                            {
                                                int pk = planeIndex[plane];
                                                for (int pi = 1; pi <= ix; pi++)
                                                {
                                                    for (int pj = 1; pj <= jx; pj++)
                                                    {
                                                        if (medium7[(int)type[pi, pj, pk]] == 0.0 && type[pi, pj, pk] != 0)
                                                        {
                                                            pressureWriter.Write(pressure[pi, pj, pk]);
                                                        }
                                                        else
                                                        {
                                                            pressureWriter.Write(1E+30);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        using (FileStream velocityFile = new FileStream(velocityPath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                                        using (BinaryWriter velocityWriter = new BinaryWriter(velocityFile))
                                        {
                                            // Velocity files hold only cells whose type is nonzero
                                            // and whose medium7 entry is nonzero, the opposite
                                            // test to the pressure file, as records of four
                                            // doubles: two in-plane positions and the two matching
                                            // velocityOut components. The record count varies, so
                                            // a reader must read records until the end of the
                                            // file. Loops stop one short of jx, kx or ix.
                                            if (planeAxis[plane] == 0)
                                            {
                                                int pi = planeIndex[plane];
                                                // Positions start half a first cell below zero, add
                                                // each cell's size, and get the a-origin added on
                                                // output. With a uniform size 0.1 this yields 0.05,
                                                // 0.15, 0.25 and so on; with unequal sizes the
                                                // values are running sums minus half the first size.
                                                double posY = -cellSize[pi, 1, 1, 1] / 2.0;
                                                for (int pj = 1; pj <= jx - 1; pj++)
                                                {
                                                    posY += cellSize[pi, pj, 1, 1];
                                                    double posZ = -cellSize[pi, 1, 1, 2] / 2.0;
                                                    for (int pk = 1; pk <= kx - 1; pk++)
                                                    {
                                                        posZ += cellSize[pi, 1, pk, 2];
                                                        if (type[pi, pj, pk] != 0 && medium7[(int)type[pi, pj, pk]] != 0.0)
                                                        {
                                                            velocityWriter.Write(posY + a5r);
                                                            velocityWriter.Write(posZ + a6r);
                                                            velocityWriter.Write(velocityOut[pi, pj, pk, 1]);
                                                            velocityWriter.Write(velocityOut[pi, pj, pk, 2]);
                                                        }
                                                    }
                                                }
                                            }
                                            else if (planeAxis[plane] == 1)
                                            {
                                                int pj = planeIndex[plane];
                                                double posX = -cellSize[1, pj, 1, 0] / 2.0;
                                                for (int pi = 1; pi <= ix - 1; pi++)
                                                {
                                                    posX += cellSize[pi, pj, 1, 0];
                                                    double posZ = -cellSize[1, pj, 1, 2] / 2.0;
                                                    for (int pk = 1; pk <= kx - 1; pk++)
                                                    {
                                                        posZ += cellSize[1, pj, pk, 2];
                                                        if (type[pi, pj, pk] != 0 && medium7[(int)type[pi, pj, pk]] != 0.0)
                                                        {
                                                            velocityWriter.Write(posX + a4r);
                                                            velocityWriter.Write(posZ + a6r);
                                                            velocityWriter.Write(velocityOut[pi, pj, pk, 0]);
                                                            velocityWriter.Write(velocityOut[pi, pj, pk, 2]);
                                                        }
                                                    }
                                                }
                                            }
                                            else if (planeAxis[plane] == 2)
                                            {
                                                int pk = planeIndex[plane];
                                                double posX = -cellSize[1, 1, pk, 0] / 2.0;
                                                for (int pi = 1; pi <= ix - 1; pi++)
                                                {
                                                    posX += cellSize[pi, 1, pk, 0];
                                                    double posY = -cellSize[1, 1, pk, 1] / 2.0;
                                                    for (int pj = 1; pj <= jx - 1; pj++)
                                                    {
                                                        posY += cellSize[1, pj, pk, 1];
                                                        if (type[pi, pj, pk] != 0 && medium7[(int)type[pi, pj, pk]] != 0.0)
                                                        {
                                                            velocityWriter.Write(posX + a4r);
                                                            velocityWriter.Write(posY + a5r);
                                                            velocityWriter.Write(velocityOut[pi, pj, pk, 0]);
                                                            velocityWriter.Write(velocityOut[pi, pj, pk, 1]);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (outputMode == 0 || outputMode == 2)
                            {
                                // VTK output on multiples of vtkInterval, with deformed point
                                // positions built first.
                                if (step % vtkInterval == 0)
                                {
                                    // For each grid point, averages the displacement of the up to
                                    // four surrounding x faces marked solid (weights 0 or 1),
                                    // scales it by deformScale and adds it to the plain
                                    // coordinate. Example: two marked faces with 0.2 and 0.4 give
                                    // weightX = 2, mean 0.3, and deformScale 10 moves the point by
                                    // 3.0. A point with no marked face gets 0.0, not its
                                    // coordinate.
                                    for (int i = 0; i <= ix; i++)
                                    {
                                        for (int j = 0; j <= jx; j++)
                                        {
                                            for (int k = 0; k <= kx; k++)
                                            {
                                                double weightX = solidFace[i, j, k, 0] + solidFace[i, j + 1, k, 0] + solidFace[i, j, k + 1, 0] + solidFace[i, j + 1, k + 1, 0];
                                                if (weightX != 0.0)
                                                {
                                                    deformed[i, j, k, 0] = xx[i] + (solidFace[i, j, k, 0] * displacement[i, j, k, 0] + solidFace[i, j + 1, k, 0] * displacement[i, j + 1, k, 0] + solidFace[i, j, k + 1, 0] * displacement[i, j, k + 1, 0] + solidFace[i, j + 1, k + 1, 0] * displacement[i, j + 1, k + 1, 0]) / weightX * deformScale;
                                                }
                                                else
                                                {
                                                    deformed[i, j, k, 0] = 0.0;
                                                }
                                                // The y and z cases use the four faces around the
                                                // point in the other two directions; the j+1, k+1
                                                // and i+1 lookups reach index max+1, inside the
                                                // arrays.
                                                double weightY = solidFace[i, j, k, 1] + solidFace[i, j, k + 1, 1] + solidFace[i + 1, j, k, 1] + solidFace[i + 1, j, k + 1, 1];
                                                if (weightY != 0.0)
                                                {
                                                    deformed[i, j, k, 1] = yy[j] + (solidFace[i, j, k, 1] * displacement[i, j, k, 1] + solidFace[i, j, k + 1, 1] * displacement[i, j, k + 1, 1] + solidFace[i + 1, j, k, 1] * displacement[i + 1, j, k, 1] + solidFace[i + 1, j, k + 1, 1] * displacement[i + 1, j, k + 1, 1]) / weightY * deformScale;
                                                }
                                                else
                                                {
                                                    deformed[i, j, k, 1] = 0.0;
                                                }
                                                double weightZ = solidFace[i, j, k, 2] + solidFace[i + 1, j, k, 2] + solidFace[i, j + 1, k, 2] + solidFace[i + 1, j + 1, k, 2];
                                                if (weightZ != 0.0)
                                                {
                                                    deformed[i, j, k, 2] = zz[k] + (solidFace[i, j, k, 2] * displacement[i, j, k, 2] + solidFace[i + 1, j, k, 2] * displacement[i + 1, j, k, 2] + solidFace[i, j + 1, k, 2] * displacement[i, j + 1, k, 2] + solidFace[i + 1, j + 1, k, 2] * displacement[i + 1, j + 1, k, 2]) / weightZ * deformScale;
                                                }
                                                else
                                                {
                                                    deformed[i, j, k, 2] = 0.0;
                                                }
                                            }
                                        }
                                    }
                                    int sepIndex = saveFileDialog1.FileName.LastIndexOf('.');
                                    string stem = saveFileDialog1.FileName.Substring(0, sepIndex);
                                    // Splits the base into a directory, with its trailing
                                    // separator, and a file name. With no separator the directory
                                    // part is empty and the files go to the working directory.
                                    sepIndex = stem.LastIndexOf(Path.DirectorySeparatorChar);
                                    string dirPart = stem.Substring(0, sepIndex + 1);
                                    stem = stem.Substring(sepIndex + 1, stem.Length - sepIndex - 1);
                                    // The VTK series number is the step divided by vtkInterval, as
                                    // eight digits: vtkInterval 50 at step 150 gives 00000003.
                                    string stamp = (step / vtkInterval).ToString("D8");

                                    // Solid grid files are named pv_, the stem, _u_ and the series
                                    // number; the title line inside is that name plus _u.vtk.
                                    string solidName = "pv_" + stem + "_u_" + stamp;
                                    string solidPath = dirPart + solidName + ".vtk";
                                    WriteVtkGrid(solidPath, solidName + "_u.vtk", solidPointCount, writer =>
                                    {
                                        // Each solid point takes its coordinates from deformed at
                                        // its own (i, j, k), three values per point as the POINTS
                                        // line promises.
                                        for (int n = 0; n < solidPointCount; n++)
                                        {
                                            writer.Write(convertEndianDouble(deformed[solidPoints[n, 0], solidPoints[n, 1], solidPoints[n, 2], 0]));
                                            writer.Write(convertEndianDouble(deformed[solidPoints[n, 0], solidPoints[n, 1], solidPoints[n, 2], 1]));
                                            writer.Write(convertEndianDouble(deformed[solidPoints[n, 0], solidPoints[n, 1], solidPoints[n, 2], 2]));
                                        }
                                    }, solidCells, solidCellCount);

                                    // Fluid grid files use _p_ in their names and carry a pressure
                                    // block appended after the cells.
                                    string fluidName = "pv_" + stem + "_p_" + stamp;
                                    string fluidPath = dirPart + fluidName + ".vtk";
                                    WriteVtkGrid(fluidPath, fluidName + "_p.vtk", fluidPointCount, writer =>
                                    {
                                        // Fluid points use the plain xx, yy and zz coordinates, so
                                        // the fluid grid stays undeformed.
                                        for (int n = 0; n < fluidPointCount; n++)
                                        {
                                            writer.Write(convertEndianDouble(xx[fluidPoints[n, 0]]));
                                            writer.Write(convertEndianDouble(yy[fluidPoints[n, 1]]));
                                            writer.Write(convertEndianDouble(zz[fluidPoints[n, 2]]));
                                        }
                                    }, fluidCells, fluidCellCount);
                                    // CELL_DATA must come after the cell sections, which
                                    // WriteVtkGrid has already written and closed.
                                    WriteVtkText(fluidPath, System.IO.FileMode.Append, writer =>
                                    {
                                        writer.WriteLine("CELL_DATA {0:d}", fluidCellCount);
                                        writer.WriteLine("SCALARS Sound_Pressure float");
                                        writer.WriteLine("LOOKUP_TABLE default");
                                    });
                                    WriteVtkBinary(fluidPath, writer =>
                                    {
                                        for (int n = 0; n < fluidCellCount; n++)
                                        {
                                            // One value per fluid cell, taken in fluidCellPos
                                            // order, which shares its order with fluidCells.
                                            writer.Write(convertEndianDouble(pressure[fluidCellPos[n, 0], fluidCellPos[n, 1], fluidCellPos[n, 2]]));
                                        }
                                    });
                                }
                            }
                            // Progress is shown every step when tx < 100, otherwise on multiples
                            // of tx/100 rounded down. Example: tx = 1000 reports every 10 steps;
                            // tx = 150 reports every step, as 150/100 truncates to 1.
                            bool report = true;
                            if (tx >= 100)
                            {
                                int progressRem;
                                Math.DivRem(step, (int)(tx / 100.0), out progressRem);
                                report = progressRem == 0;
                            }
                            if (report)
                            {
                                // Percent is the floor of step/tx × 100 plus one, capped at 100:
                                // with tx = 1000, step 10 shows 2 % and step 1000 shows 100 %.
                                int percent = Math.Min(100, (int)((double)step / (double)tx * 100.0) + 1);
                                progressBarAll.Value = percent;
                                progressLabelAll.Text = string.Format("{0:0} %", percent);
                                // The window title is prefixed with the percentage while the run
                                // goes on.
                                Text = string.Format("{0:0} %", percent) + " VA-FDTD SOLVER - " + currentFileNameTrim;
                                DateTime now = DateTime.Now;
                                TimeSpan elapsed = now - startTime;
                                int elapsedSeconds = (int)elapsed.TotalSeconds;
                                timeAllLabel.Text = sec2date(elapsedSeconds);
                                double doneSteps = step;
                                // Predicted total time scales elapsed seconds by tx / step: 30 s
                                // after 100 of 1000 steps predicts 300 s.
                                int predictedSeconds = (int)(elapsed.TotalSeconds / doneSteps * allSteps);
                                predictedTimeLabel.Text = sec2date(predictedSeconds);
                                // The finish time re-parses sec2date's text with TimeSpan.Parse,
                                // so that text must stay in a form TimeSpan.Parse accepts.
                                DateTime finishTime = startTime.Add(TimeSpan.Parse(sec2date(predictedSeconds)));
                                finishDateLabel.Text = finishTime.ToString();
                                // The {0,3} item pads the percent to three characters so log lines
                                // line up.
                                logWriter.WriteLine("Calculation {0,3} % completed : " + DateTime.Now.ToString(), percent);
                            }
                            Application.DoEvents();
                            if (IsAborting || !Created)
                            {
                                break;
                            }
                        }
                        // Written whether the loop finished or broke on an abort.
                        logWriter.WriteLine("Process           completed : " + DateTime.Now.ToString());
                    }
                }
                catch (OutOfMemoryException)
                {
                    // The message is shown and control moves on to the status update below.
                    MessageBox.Show("Out of memory", "Memory Allocation Error");
                }
                // IsAborting is cleared after reporting so the next run starts without a pending
                // abort.
                if (IsAborting)
                {
                    progressLabelAll.Text = "Aborted";
                    IsAborting = false;
                }
                else
                {
                    progressLabelAll.Text = "Completed";
                }
                // Restores the window title that the progress block prefixed with a percentage.
                Text = "VA-FDTD SOLVER - " + currentFileNameTrim;
            }
        }
    }
}
