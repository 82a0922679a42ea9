/*
 * Handles the MainForm buttons that batch-generate receiver points and that edit the per-axis
 * lists of grid segments. The two pattern handlers read their parameters from a modal dialog and
 * keep them in form fields so the next dialog reopens with them. They compute positions on a
 * circle or a sphere, drop any that fall outside the surfList bounds or that match a receiver
 * already in rptList, and append the rest to rptList and receiveComboBox in matching order, all
 * between closeDXFDisp and reopenDXFDisp. The grid handlers convert typed values to stored units,
 * add or remove GridConf segments in xGridList, yGridList or zGridList, relink each segment's
 * previousResidue, and rebuild the matching combo box. Entries whose DataOut contains "PML" are
 * not removed by either delete handler, and every grid handler and plane radio handler ends with
 * allUpdate.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace FDTD_INTERFACE {
    /// <summary>
    ///     defines MainFrom class
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form {
        /// <summary>
        /// Places circMultiPointA receivers evenly on a circle around the stored center, in one of
        /// three planes chosen by circMultiSurfInt. Plane 0 holds X fixed and sweeps Y and Z, plane
        /// 1 holds Y fixed and sweeps X and Z, and plane 2 holds Z fixed and sweeps X and Y. The
        /// angle starts at minus pi/2, so the first point sits at +Z from the center for planes 0
        /// and 1 and at +Y for plane 2. A circMultiSurfInt outside 0 to 2 adds no points but still
        /// closes and reopens the display.
        /// </summary>
        void circMultiRptButton_Click(object sender, EventArgs e) {
            // The dialog is seeded with the values kept from the last accepted run, so repeated
            // use starts from the previous pattern.
            CircMultiRptDialog circMultiRptDialog = new CircMultiRptDialog(unitLength,
            circMultiSInt, circMultiSurfInt, circMultiCenterX,circMultiCenterY, circMultiCenterZ,
            circMultiRadius, circMultiPointA);
            // ShowDialog blocks until the dialog closes, and its DialogResult then decides whether
            // anything changes; any result other than OK leaves both the stored settings and
            // rptList untouched.
            circMultiRptDialog.ShowDialog(this);
            if (circMultiRptDialog.DialogResult == DialogResult.OK) {
                // These hold the current candidate position, plus a flag that stays true unless
                // the candidate matches an existing receiver.
                double tempX = 0;
                double tempY = 0;
                double tempZ = 0;
                bool reptf = true;
                // The dialog values are copied back before they are validated, so even unusable
                // entries are remembered and shown again the next time the dialog opens.
                circMultiSInt = circMultiRptDialog.readsInt;
                circMultiSurfInt = circMultiRptDialog.readsurfInt;
                circMultiCenterX = circMultiRptDialog.centerX;
                circMultiCenterY = circMultiRptDialog.centerY;
                circMultiCenterZ = circMultiRptDialog.centerZ;
                circMultiRadius = circMultiRptDialog.radius;
                circMultiPointA = circMultiRptDialog.pointA;
                // A value of -1 in either selector means nothing usable was chosen, and in that
                // case the display is not touched and no point is generated.
                if (circMultiSInt != -1 && circMultiSurfInt != -1) {
                    // The DXF display is closed while rptList and receiveComboBox are being
                    // edited. It is reopened after all three plane branches, whether or not any
                    // point was added.
                    closeDXFDisp();
                    // A center coordinate of 99999, a radius of 0 or a point count of -1 acts as
                    // an unset marker, and any one of them skips generation for this plane.
                    if (circMultiSurfInt == 0 && circMultiCenterX != 99999 && circMultiCenterY != 99999 &&
                    circMultiCenterZ != 99999 && circMultiRadius != 0 && circMultiPointA != -1) {
                        // This is the angular spacing in radians. For example, 8 points give pi/4,
                        // so the angles run minus pi/2, minus pi/4, 0, and so on up to 5pi/4.
                        double radstep = 2 * Math.PI / circMultiPointA;
                        for (int i = 0; i < circMultiPointA; i++) {
                            tempX = circMultiCenterX;
                            // Trace with center (0,0,0), radius 1 and 4 points: i=0 gives Y=0 and
                            // Z=1, i=1 gives Y=1 and Z=0, i=2 gives Y about 0 and Z=-1, and i=3
                            // gives Y=-1 and Z about 0. The points therefore go round the YZ plane
                            // from +Z toward +Y.
                            tempY = circMultiCenterY + circMultiRadius * Math.Cos(radstep * i - Math.PI / 2);
                            tempZ = circMultiCenterZ - circMultiRadius * Math.Sin(radstep * i - Math.PI / 2);
                            // Candidates outside the inclusive box formed by the surfList min and
                            // max on each axis are dropped without notice. A circle that crosses
                            // the model edge can therefore add fewer than circMultiPointA points,
                            // and no err margin widens the box here, unlike in the grid handlers.
                            if(tempX>=surfList.minX && tempX<=surfList.maxX && tempY >= surfList.minY && tempY <= surfList.maxY &&
                            tempZ >= surfList.minZ && tempZ <= surfList.maxZ) {
                                Point3D rectemp = new Point3D(tempX, tempY, tempZ);
                                // Each receiver carries circMultiSInt alongside its position, and
                                // rp.eq compares two such receivers when duplicates are checked.
                                receivePoint3D r2p3d = new receivePoint3D(circMultiSInt, rectemp);
                                // An empty list has nothing to compare against, so the else branch
                                // adds the point directly; both branches build the label the same
                                // way.
                                if (rptList.Count != 0) {
                                    reptf = true;
                                    // This scans every stored receiver. The first one that eq
                                    // reports as equal clears reptf and stops the scan, so that
                                    // candidate is skipped.
                                    foreach (receivePoint3D rp in rptList) {
                                        if (rp.eq(r2p3d)) {
                                            reptf = false;
                                            break;
                                        }
                                    }
                                    if (reptf) {
                                        // The label scales the stored coordinates for display: by
                                        // 1e6 when unitLength is 0, by 1e3 when it is 1, and not
                                        // at all when it is 2. Any other unitLength leaves the
                                        // text empty, so the item shows only its index. Values
                                        // print with three decimals, followed by the receiver's s.
                                        string returns = "";
                                        if (unitLength == 0) {
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e6,
                                                                    r2p3d.pt.y * 1e6, r2p3d.pt.z * 1e6);
                                        }
                                        else if (unitLength == 1) {
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e3,
                                                                    r2p3d.pt.y * 1e3, r2p3d.pt.z * 1e3);
                                        } 
                                        else if (unitLength == 2) {
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x,
                                                                    r2p3d.pt.y, r2p3d.pt.z);
                                        }
                                        // The prefix reads rptList.Count before the Add on the
                                        // next line, so the combo item's leading number equals the
                                        // new receiver's index in rptList. Swapping these two
                                        // lines would shift every label by one.
                                        receiveComboBox.Items.Add(rptList.Count + " : " + returns);
                                        rptList.Add(r2p3d);
                                    }
                                }
                                else {
                                    // This is the first receiver, so its label starts with 0 and
                                    // no duplicate check is needed.
                                    string returns = "";
                                    if (unitLength == 0) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e6,
                                                                r2p3d.pt.y * 1e6, r2p3d.pt.z * 1e6);
                                    }
                                    else if (unitLength == 1) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e3,
                                                                r2p3d.pt.y * 1e3, r2p3d.pt.z * 1e3);
                                    } 
                                    else if (unitLength == 2) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x,
                                                                r2p3d.pt.y, r2p3d.pt.z);
                                    }
                                    // The same ordering as in the other branch keeps each combo
                                    // position aligned with its list index.
                                    receiveComboBox.Items.Add(rptList.Count + " : " + returns);
                                    rptList.Add(r2p3d);
                                }
                            }
                        }
                    }
                    // Plane 1 keeps Y at the center value and sweeps X by cosine and Z by minus
                    // sine. It uses the same spacing, bounds check and duplicate rule as plane 0.
                    if (circMultiSurfInt == 1 && circMultiCenterX != 99999 && circMultiCenterY != 99999 &&
                    circMultiCenterZ != 99999 && circMultiRadius != 0 && circMultiPointA != -1) {
                        double radstep = 2 * Math.PI / circMultiPointA;
                        for (int i = 0; i < circMultiPointA; i++) {
                            // With center at the origin, radius 1 and 4 points, this gives
                            // (0,0,1), (1,0,0), (0,0,-1) and (-1,0,0), up to rounding.
                            tempX = circMultiCenterX + circMultiRadius * Math.Cos(radstep * i - Math.PI / 2);
                            tempY = circMultiCenterY;
                            tempZ = circMultiCenterZ - circMultiRadius * Math.Sin(radstep * i - Math.PI / 2);
                            if(tempX>=surfList.minX && tempX<=surfList.maxX && tempY >= surfList.minY && tempY <= surfList.maxY &&
                            tempZ >= surfList.minZ && tempZ <= surfList.maxZ) {
                                Point3D rectemp = new Point3D(tempX, tempY, tempZ);
                                receivePoint3D r2p3d = new receivePoint3D(circMultiSInt, rectemp);
                                // Duplicate filtering and labeling here are the same as in plane
                                // 0.
                                if (rptList.Count != 0) {
                                    reptf = true;
                                    foreach (receivePoint3D rp in rptList) {
                                        if (rp.eq(r2p3d)) {
                                            reptf = false;
                                            break;
                                        }
                                    }
                                    if (reptf) {
                                        string returns = "";
                                        if (unitLength == 0) {
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e6,
                                                                    r2p3d.pt.y * 1e6, r2p3d.pt.z * 1e6);
                                        }
                                        else if (unitLength == 1) {
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e3,
                                                                    r2p3d.pt.y * 1e3, r2p3d.pt.z * 1e3);
                                        } 
                                        else if (unitLength == 2) {
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x, 
                                                                    r2p3d.pt.y, r2p3d.pt.z);
                                        }
                                        // The index is read before the Add, which keeps the label
                                        // number equal to the list position.
                                        receiveComboBox.Items.Add(rptList.Count + " : " + returns);
                                        rptList.Add(r2p3d);
                                    }
                                }
                                else {
                                    string returns = "";
                                    if (unitLength == 0) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e6,
                                                                r2p3d.pt.y * 1e6, r2p3d.pt.z * 1e6);
                                    }
                                    else if (unitLength == 1) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e3,
                                                                r2p3d.pt.y * 1e3, r2p3d.pt.z * 1e3);
                                    } 
                                    else if (unitLength == 2) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x,
                                                                r2p3d.pt.y, r2p3d.pt.z);
                                    }
                                    receiveComboBox.Items.Add(rptList.Count + " : " + returns);
                                    rptList.Add(r2p3d);
                                }
                            }
                        }
                    }
                    // Plane 2 keeps Z fixed and sweeps X by cosine and Y by minus sine, so its
                    // first point lies at +Y from the center.
                    if (circMultiSurfInt == 2 && circMultiCenterX != 99999 && circMultiCenterY != 99999 &&
                    circMultiCenterZ != 99999 && circMultiRadius != 0 && circMultiPointA != -1) {
                        double radstep = 2 * Math.PI / circMultiPointA;
                        for (int i = 0; i < circMultiPointA; i++) {
                            // Example with radius 2 around (1,1,0) and 4 points: (1,3,0), (3,1,0),
                            // (1,-1,0) and (-1,1,0), each still subject to the surfList box.
                            tempX = circMultiCenterX + circMultiRadius * Math.Cos(radstep * i - Math.PI / 2);
                            tempY = circMultiCenterY - circMultiRadius * Math.Sin(radstep * i - Math.PI / 2);
                            tempZ = circMultiCenterZ;
                            if(tempX>=surfList.minX && tempX<=surfList.maxX && tempY >= surfList.minY && tempY <= surfList.maxY &&
                            tempZ >= surfList.minZ && tempZ <= surfList.maxZ) {
                                Point3D rectemp = new Point3D(tempX, tempY, tempZ);
                                receivePoint3D r2p3d = new receivePoint3D(circMultiSInt, rectemp);
                                if (rptList.Count != 0) {
                                    reptf = true;
                                    foreach (receivePoint3D rp in rptList) {
                                        if (rp.eq(r2p3d)) {
                                            reptf = false;
                                            break;
                                        }
                                    }
                                    if (reptf) {
                                        string returns = "";
                                        if (unitLength == 0) {
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e6,
                                                                    r2p3d.pt.y * 1e6, r2p3d.pt.z * 1e6);
                                        }
                                        else if (unitLength == 1) {
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e3,
                                                                    r2p3d.pt.y * 1e3, r2p3d.pt.z * 1e3);
                                        }
                                        else if (unitLength == 2) {
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x, 
                                                                    r2p3d.pt.y, r2p3d.pt.z);
                                        }
                                        // The label prefix comes from the list count before the
                                        // Add, as in the other planes.
                                        receiveComboBox.Items.Add(rptList.Count + " : " + returns);
                                        rptList.Add(r2p3d);
                                    }
                                }
                                else {
                                    string returns = "";
                                    if (unitLength == 0) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e6,
                                                                r2p3d.pt.y * 1e6, r2p3d.pt.z * 1e6);
                                    }
                                    else if (unitLength == 1) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e3, 
                                                                r2p3d.pt.y * 1e3, r2p3d.pt.z * 1e3);
                                    } 
                                    else if (unitLength == 2) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x, 
                                                                r2p3d.pt.y, r2p3d.pt.z);
                                    }
                                    receiveComboBox.Items.Add(rptList.Count + " : " + returns);
                                    rptList.Add(r2p3d);
                                }
                            }
                        }
                    }
                    // The refocus flag is raised just before the display is reopened. This happens
                    // on every OK with valid selectors, regardless of how many points passed the
                    // filters.
                    refocus = true;
                    reopenDXFDisp();
                }
            }
        }

        /// <summary>
        /// Spreads fibonacciMultiPointA receivers over a sphere of radius fibonacciMultiRadius
        /// around the stored center, using the golden-angle (Fibonacci) spiral. Heights are evenly
        /// spaced along Z, and each successive point is rotated about the Z axis by a fixed angle.
        /// Unlike the circle pattern there is no plane choice; only the sInt selector is checked
        /// before the display is closed.
        /// </summary>
        void fibonacciMultiRptButton_Click(object sender, EventArgs e) {
            // The dialog is seeded from the stored fibonacci fields, so it reopens with the
            // previous parameters.
            FibonacciMultiRptDialog fibonacciMultiRptDialog = new FibonacciMultiRptDialog(unitLength,
            fibonacciMultiSInt, fibonacciMultiCenterX,fibonacciMultiCenterY, fibonacciMultiCenterZ,
            fibonacciMultiRadius, fibonacciMultiPointA);
            fibonacciMultiRptDialog.ShowDialog(this);
            if (fibonacciMultiRptDialog.DialogResult == DialogResult.OK) {
                double tempX = 0;
                double tempY = 0;
                double tempZ = 0;
                bool reptf = true;
                // As in the circle handler, the settings are stored before they are checked.
                fibonacciMultiSInt = fibonacciMultiRptDialog.readsInt;
                fibonacciMultiCenterX = fibonacciMultiRptDialog.centerX;
                fibonacciMultiCenterY = fibonacciMultiRptDialog.centerY;
                fibonacciMultiCenterZ = fibonacciMultiRptDialog.centerZ;
                fibonacciMultiRadius = fibonacciMultiRptDialog.radius;
                fibonacciMultiPointA = fibonacciMultiRptDialog.pointA;
                if (fibonacciMultiSInt != -1) {
                    closeDXFDisp();
                    // The same unset markers as in the circle handler (a 99999 center, a zero
                    // radius or a count of -1) skip generation, while the display is still
                    // reopened.
                    if (fibonacciMultiCenterX != 99999 && fibonacciMultiCenterY != 99999 &&
                    fibonacciMultiCenterZ != 99999 && fibonacciMultiRadius != 0 && fibonacciMultiPointA != -1) {
                        // This is the golden angle, pi(3 - sqrt 5), about 2.39996 rad or 137.5
                        // degrees. Stepping the azimuth by it keeps successive points from lining
                        // up in columns.
                        double inc = Math.PI * (3 - Math.Sqrt(5));
                        // This is the spacing of the normalized height: 2/N splits the span from
                        // -1 to 1 into N equal bands.
                        double off = 2.0 / fibonacciMultiPointA;
                        for (int i = 0; i < fibonacciMultiPointA; i++) {
                            // The normalized height is off*i - 1 + 1/N, the middle of band i, so
                            // it runs from -1+1/N to 1-1/N and never reaches the poles. With N=4
                            // it takes -0.75, -0.25, 0.25 and 0.75, and is then scaled by the
                            // radius and shifted by the center Z.
                            tempZ = fibonacciMultiRadius * (off * i - 1 + (1.0 / fibonacciMultiPointA)) + fibonacciMultiCenterZ;
                            // The ring radius at this height is r*sqrt(1 - h^2), where h is the
                            // normalized height recovered from tempZ. For h=-0.75 this is about
                            // 0.661r, and with i=0 the point lies at +X from the center. For a
                            // positive count, |h| stays below 1, so the square-root argument stays
                            // positive.
                            tempX = fibonacciMultiRadius *  Math.Sqrt(1-Math.Pow((tempZ-fibonacciMultiCenterZ)/fibonacciMultiRadius,2)) *
                                    Math.Cos(inc*i) + fibonacciMultiCenterX;
                            tempY = fibonacciMultiRadius *  Math.Sqrt(1-Math.Pow((tempZ-fibonacciMultiCenterZ)/fibonacciMultiRadius,2)) *
                                    Math.Sin(inc*i) + fibonacciMultiCenterY;
                            // Points outside the surfList box are dropped, so a sphere crossing
                            // the model edge yields fewer than fibonacciMultiPointA receivers.
                            if(tempX>=surfList.minX && tempX<=surfList.maxX && tempY >= surfList.minY && tempY <= surfList.maxY &&
                            tempZ >= surfList.minZ && tempZ <= surfList.maxZ) {
                                Point3D rectemp = new Point3D(tempX, tempY, tempZ);
                                // Receivers take fibonacciMultiSInt, and duplicate detection and
                                // labeling follow the circle handler exactly.
                                receivePoint3D r2p3d = new receivePoint3D(fibonacciMultiSInt, rectemp);
                                if (rptList.Count != 0) {
                                    reptf = true;
                                    foreach (receivePoint3D rp in rptList) {
                                        if (rp.eq(r2p3d)) {
                                            reptf = false;
                                            break;
                                        }
                                    }
                                    if (reptf) {
                                        string returns = "";
                                        if (unitLength == 0) {
                                            // Display scaling is 1e6 for unitLength 0, 1e3 for 1,
                                            // and none for 2.
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e6,
                                                                    r2p3d.pt.y * 1e6, r2p3d.pt.z * 1e6);
                                        }
                                        else if (unitLength == 1) {
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e3,
                                                                    r2p3d.pt.y * 1e3, r2p3d.pt.z * 1e3);
                                        } 
                                        else if (unitLength == 2) {
                                            returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x, 
                                                                    r2p3d.pt.y, r2p3d.pt.z);
                                        }
                                        // Reading the index before the Add keeps the label aligned
                                        // with the position in rptList.
                                        receiveComboBox.Items.Add(rptList.Count + " : " + returns);
                                        rptList.Add(r2p3d);
                                    }
                                }
                                else {
                                    string returns = "";
                                    if (unitLength == 0) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e6,
                                                                r2p3d.pt.y * 1e6, r2p3d.pt.z * 1e6);
                                    }
                                    else if (unitLength == 1) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x * 1e3,
                                                                r2p3d.pt.y * 1e3, r2p3d.pt.z * 1e3);
                                    } 
                                    else if (unitLength == 2) {
                                        returns = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + r2p3d.s, r2p3d.pt.x,
                                                                r2p3d.pt.y, r2p3d.pt.z);
                                    }
                                    // This is the first receiver, so it is labeled 0 with no
                                    // duplicate scan.
                                    receiveComboBox.Items.Add(rptList.Count + " : " + returns);
                                    rptList.Add(r2p3d);
                                }
                            }
                        }
                    }
                    // The display is reopened after generation whether or not any point passed the
                    // filters.
                    refocus = true;
                    reopenDXFDisp();
                }
            }
        }

        /// <summary>
        /// Adds one grid segment, built from the start, end and step text boxes, to the list of the
        /// axis whose radio button is checked. Input is rejected unless all three values parse, the
        /// end exceeds the start and the step is positive. Rejected input changes no list, but
        /// allUpdate still runs.
        /// </summary>
        void gridAddButton_Click(object sender, EventArgs e) {
            // Every segment created here is passed a busy value of false.
            double tempI = 0, tempE = 0, tempD = 0;
            bool busy = false;
            if (double.TryParse(iniPointTextBox.Text, out tempI) && double.TryParse(endPointTextBox.Text, out tempE) && tempE>tempI &&
            double.TryParse(deltaTextBox.Text, out tempD) && tempD > 0) {
                // Typed values are converted back to stored units, the inverse of the display
                // scaling: divided by 1e6 when unitLength is 0, divided by 1e3 when it is 1, and
                // kept as typed when it is 2. For example, 5 typed with unitLength 0 is stored as
                // 5e-6.
                if (unitLength == 0) {
                    tempI /= 1e6;
                    tempE /= 1e6;
                    tempD /= 1e6;
                }
                else if (unitLength == 1) {
                    tempI /= 1e3;
                    tempE /= 1e3;
                    tempD /= 1e3;
                }
                if (xGridRadioButton.Checked == true) {
                    // The segment must lie within the model's X extent, widened by err on both
                    // sides. A range that is partly outside is ignored without any message.
                    if (tempI >= surfList.minX - err && tempE <= surfList.maxX + err) {
                        // When segments already exist, the new one may continue an earlier one, so
                        // its residue and links must be worked out.
                        if (xGridList.Count != 0) {
                            double tempR = 0;
                            // This looks for a segment whose endPoint exactly equals the new start
                            // and hands that segment's currentResidue to the new GridConf;
                            // otherwise 0 is passed. Because the comparison is exact, a start that
                            // differs only by rounding from an earlier end finds no match.
                            for (int i = 0; i < xGridList.Count; i++) {
                                if (tempI == xGridList.SelectGridConf(i).endPoint) {
                                    tempR = xGridList.SelectGridConf(i).currentResidue;
                                    break;
                                }
                            }
                            GridConf temp;
                            // The final constructor argument is true only when the new end lies
                            // within err of surfList.maxX.
                            if (Math.Abs(tempE - surfList.maxX) < err) {
                                temp = new GridConf(tempI, tempE, tempD, busy, tempR, true);
                            } 
                            else {
                                temp = new GridConf(tempI, tempE, tempD, busy, tempR, false);
                            }
                            // The list is sorted right after the add so that the relinking loop
                            // below compares each segment with its neighbour in sortList order.
                            xGridList.AddGridConfList(temp);
                            xGridList.sortList();
                            // This rebuilds previousResidue for every segment. The first segment
                            // gets 0, a segment whose iniPoint equals the prior segment's endPoint
                            // inherits that segment's currentResidue, and any gap resets it to 0.
                            // For example, [0,10] followed by [10,20] chains, but [0,10] followed
                            // by [12,20] does not.
                            for (int i = 0; i < xGridList.Count; i++) {
                                if (i == 0) {
                                    xGridList.SelectGridConf(i).previousResidue = 0;
                                }
                                else if (xGridList.SelectGridConf(i).iniPoint == xGridList.SelectGridConf(i - 1).endPoint) {
                                    xGridList.SelectGridConf(i).previousResidue = xGridList.SelectGridConf(i - 1).currentResidue;
                                }
                                else {
                                    xGridList.SelectGridConf(i).previousResidue = 0;
                                }
                            }
                            // The combo box is cleared and refilled because sorting can move
                            // existing entries. Each item starts with its list index, so
                            // SelectedIndex matches the list position used by the delete handlers.
                            xGridComboBox.Items.Clear();
                            for (int i = 0; i < xGridList.Count; i++) {
                                if (unitLength == 0) {
                                    xGridComboBox.Items.Add(i + " : " + xGridList.SelectGridConf(i).DataOutmicrom);
                                }
                                else if (unitLength == 1) {
                                    xGridComboBox.Items.Add(i + " : " + xGridList.SelectGridConf(i).DataOutmm);
                                }
                                else if (unitLength == 2) {
                                    xGridComboBox.Items.Add(i + " : " + xGridList.SelectGridConf(i).DataOut);
                                }
                            }
                        }
                        else {
                            // This is the first segment on this axis, so it has no predecessor:
                            // residue 0 is passed, and no sort or relinking is needed.
                            GridConf temp;
                            if (Math.Abs(tempE - surfList.maxX) < err) {
                                temp = new GridConf(tempI, tempE, tempD, busy, 0, true);
                            } 
                            else {
                                temp = new GridConf(tempI, tempE, tempD, busy, 0, false);
                            }
                            xGridList.AddGridConfList(temp);
                            // The item text uses DataOutmicrom, DataOutmm or DataOut for
                            // unitLength 0, 1 or 2, and its index is always 0 here.
                            if (unitLength == 0) {
                                xGridComboBox.Items.Add(0 + " : " + temp.DataOutmicrom);
                            }
                            else if (unitLength == 1) {
                                xGridComboBox.Items.Add(0 + " : " + temp.DataOutmm);
                            }
                            else if (unitLength == 2) {
                                xGridComboBox.Items.Add(0 + " : " + temp.DataOut);
                            }
                        }
                    }
                }
                // The Y branch repeats the X logic against minY and maxY, using yGridList and
                // yGridComboBox.
                if (yGridRadioButton.Checked == true) {
                    if (tempI >= surfList.minY - err && tempE <= surfList.maxY + err) {
                        if (yGridList.Count != 0) {
                            double tempR = 0;
                            for (int i = 0; i < yGridList.Count; i++) {
                                // As on X, the match on endPoint is exact.
                                if (tempI == yGridList.SelectGridConf(i).endPoint) {
                                    tempR = yGridList.SelectGridConf(i).currentResidue;
                                    break;
                                }
                            }
                            GridConf temp;
                            if (Math.Abs(tempE - surfList.maxY) < err) {
                                temp = new GridConf(tempI, tempE, tempD, busy, tempR, true);
                            } 
                            else {
                                temp = new GridConf(tempI, tempE, tempD, busy, tempR, false);
                            }
                            yGridList.AddGridConfList(temp);
                            // Sorting must come before relinking, because the chain compares each
                            // segment only with the one just before it.
                            yGridList.sortList();
                            for (int i = 0; i < yGridList.Count; i++) {
                                if (i == 0) {
                                    yGridList.SelectGridConf(i).previousResidue = 0;
                                }
                                else if (yGridList.SelectGridConf(i).iniPoint == yGridList.SelectGridConf(i - 1).endPoint) {
                                    yGridList.SelectGridConf(i).previousResidue = yGridList.SelectGridConf(i - 1).currentResidue;
                                }
                                else {
                                    yGridList.SelectGridConf(i).previousResidue = 0;
                                }
                            }
                            // The Y items are refilled in list order after the sort.
                            yGridComboBox.Items.Clear();
                            for (int i = 0; i < yGridList.Count; i++) {
                                if (unitLength == 0) {
                                    yGridComboBox.Items.Add(i + " : " + yGridList.SelectGridConf(i).DataOutmicrom);
                                }
                                else if (unitLength == 1) {
                                    yGridComboBox.Items.Add(i + " : " + yGridList.SelectGridConf(i).DataOutmm);
                                }
                                else if (unitLength == 2) {
                                    yGridComboBox.Items.Add(i + " : " + yGridList.SelectGridConf(i).DataOut);
                                }
                            }
                        }
                        else {
                            GridConf temp;
                            if (Math.Abs(tempE - surfList.maxY) < err) {
                                temp = new GridConf(tempI, tempE, tempD, busy, 0, true);
                            } 
                            else {
                                temp = new GridConf(tempI, tempE, tempD, busy, 0, false);
                            }
                            yGridList.AddGridConfList(temp);
                            if (unitLength == 0) {
                                yGridComboBox.Items.Add(0 + " : " + temp.DataOutmicrom);
                            }
                            else if (unitLength == 1) {
                                yGridComboBox.Items.Add(0 + " : " + temp.DataOutmm);
                            }
                            else if (unitLength == 2) {
                                yGridComboBox.Items.Add(0 + " : " + temp.DataOut);
                            }
                        }
                    }
                }
                // The Z branch repeats the same steps against the model's Z extent, using
                // zGridList and zGridComboBox.
                if (zGridRadioButton.Checked == true) {
                    if (tempI >= surfList.minZ - err && tempE <= surfList.maxZ + err) {
                        if (zGridList.Count != 0) {
                            double tempR = 0;
                            for (int i = 0; i < zGridList.Count; i++) {
                                if (tempI == zGridList.SelectGridConf(i).endPoint) {
                                    tempR = zGridList.SelectGridConf(i).currentResidue;
                                    break;
                                }
                            }
                            GridConf temp;
                            if (Math.Abs(tempE - surfList.maxZ) < err) {
                                temp = new GridConf(tempI, tempE, tempD, busy, tempR, true);
                            } 
                            else {
                                temp = new GridConf(tempI, tempE, tempD, busy, tempR, false);
                            }
                            zGridList.AddGridConfList(temp);
                            // The list is sorted before the residue chain is rebuilt, as on the
                            // other axes.
                            zGridList.sortList();
                            for (int i = 0; i < zGridList.Count; i++) {
                                if (i == 0) {
                                    zGridList.SelectGridConf(i).previousResidue = 0;
                                }
                                else if (zGridList.SelectGridConf(i).iniPoint == zGridList.SelectGridConf(i - 1).endPoint) {
                                    zGridList.SelectGridConf(i).previousResidue = zGridList.SelectGridConf(i - 1).currentResidue;
                                }
                                else {
                                    zGridList.SelectGridConf(i).previousResidue = 0;
                                }
                            }
                            zGridComboBox.Items.Clear();
                            for (int i = 0; i < zGridList.Count; i++) {
                                if (unitLength == 0) {
                                    zGridComboBox.Items.Add(i + " : " + zGridList.SelectGridConf(i).DataOutmicrom);
                                }
                                else if (unitLength == 1) {
                                    zGridComboBox.Items.Add(i + " : " + zGridList.SelectGridConf(i).DataOutmm);
                                }
                                else if (unitLength == 2) {
                                    zGridComboBox.Items.Add(i + " : " + zGridList.SelectGridConf(i).DataOut);
                                }
                            }
                        }
                        else {
                            GridConf temp;
                            if (Math.Abs(tempE - surfList.maxZ) < err) {
                                temp = new GridConf(tempI, tempE, tempD, busy, 0, true);
                            } 
                            else {
                                temp = new GridConf(tempI, tempE, tempD, busy, 0, false);
                            }
                            zGridList.AddGridConfList(temp);
                            if (unitLength == 0) {
                                zGridComboBox.Items.Add(0 + " : " + temp.DataOutmicrom);
                            }
                            else if (unitLength == 1) {
                                zGridComboBox.Items.Add(0 + " : " + temp.DataOutmm);
                            }
                            else if (unitLength == 2) {
                                zGridComboBox.Items.Add(0 + " : " + temp.DataOut);
                            }
                        }
                    }
                }
            }
            // allUpdate runs on every click, including after invalid or out-of-range input.
            allUpdate();
        }

        /// <summary>
        /// Removes the segment selected in the checked axis's combo box, unless its DataOut text
        /// contains "PML". Nothing happens when no item is selected (SelectedIndex -1). The
        /// selected index maps directly to the list, because each combo box is filled in list
        /// order.
        /// </summary>
        void gridDelButton_Click(object sender, EventArgs e) {
            if (xGridRadioButton.Checked == true && xGridComboBox.SelectedIndex != -1 &&
            !xGridList.SelectGridConf(xGridComboBox.SelectedIndex).DataOut.Contains("PML")) {
                // The index is saved first, because Items.Clear resets SelectedIndex.
                int tempInt = xGridComboBox.SelectedIndex;
                xGridComboBox.Items.Clear();
                // The text is blanked so that the removed entry's label no longer shows in the
                // edit area.
                xGridComboBox.Text = "";
                // Deletion comes after the combo box is cleared but before relinking, so the chain
                // is rebuilt on the shortened list.
                xGridList.DeleteGridConfList(tempInt);
                // After a removal, neighbours can change, so previousResidue is relinked. For
                // example, removing the middle segment of [0,10], [10,20] and [20,30] leaves
                // [20,30] after a gap, so its previousResidue becomes 0.
                for (int i = 0; i < xGridList.Count; i++) {
                    if (i == 0) {
                        xGridList.SelectGridConf(i).previousResidue = 0;
                    }
                    else if (xGridList.SelectGridConf(i).iniPoint == xGridList.SelectGridConf(i - 1).endPoint) {
                        xGridList.SelectGridConf(i).previousResidue = xGridList.SelectGridConf(i - 1).currentResidue;
                    }
                    else {
                        xGridList.SelectGridConf(i).previousResidue = 0;
                    }
                }
                // The combo box is refilled with fresh indices, so the remaining items are
                // renumbered from 0.
                for (int i = 0; i < xGridList.Count; i++) {
                    if (unitLength == 0) {
                        xGridComboBox.Items.Add(i + " : " + xGridList.SelectGridConf(i).DataOutmicrom);
                    }
                    else if (unitLength == 1) {
                        xGridComboBox.Items.Add(i + " : " + xGridList.SelectGridConf(i).DataOutmm);
                    } 
                    else if (unitLength == 2) {
                        xGridComboBox.Items.Add(i + " : " + xGridList.SelectGridConf(i).DataOut);
                    }
                }
            }
            // The Y axis repeats the same guarded delete, relinking and refill.
            if (yGridRadioButton.Checked == true && yGridComboBox.SelectedIndex != -1 &&
            !yGridList.SelectGridConf(yGridComboBox.SelectedIndex).DataOut.Contains("PML")) {
                int tempInt = yGridComboBox.SelectedIndex;
                yGridComboBox.Items.Clear();
                yGridComboBox.Text = "";
                yGridList.DeleteGridConfList(tempInt);
                for (int i = 0; i < yGridList.Count; i++) {
                    if (i == 0) {
                        yGridList.SelectGridConf(i).previousResidue = 0;
                    }
                    else if (yGridList.SelectGridConf(i).iniPoint == yGridList.SelectGridConf(i - 1).endPoint) {
                        yGridList.SelectGridConf(i).previousResidue = yGridList.SelectGridConf(i - 1).currentResidue;
                    }
                    else {
                        yGridList.SelectGridConf(i).previousResidue = 0;
                    }
                }
                for (int i = 0; i < yGridList.Count; i++) {
                    if (unitLength == 0) {
                        yGridComboBox.Items.Add(i + " : " + yGridList.SelectGridConf(i).DataOutmicrom);
                    }
                    else if (unitLength == 1) {
                        yGridComboBox.Items.Add(i + " : " + yGridList.SelectGridConf(i).DataOutmm);
                    } 
                    else if (unitLength == 2) {
                        yGridComboBox.Items.Add(i + " : " + yGridList.SelectGridConf(i).DataOut);
                    }
                }
            }
            // The Z axis repeats the same guarded delete, relinking and refill.
            if (zGridRadioButton.Checked == true && zGridComboBox.SelectedIndex != -1 &&
            !zGridList.SelectGridConf(zGridComboBox.SelectedIndex).DataOut.Contains("PML")) {
                int tempInt = zGridComboBox.SelectedIndex;
                zGridComboBox.Items.Clear();
                zGridComboBox.Text = "";
                zGridList.DeleteGridConfList(tempInt);
                for (int i = 0; i < zGridList.Count; i++) {
                    if (i == 0) {
                        zGridList.SelectGridConf(i).previousResidue = 0;
                    }
                    else if (zGridList.SelectGridConf(i).iniPoint == zGridList.SelectGridConf(i - 1).endPoint) {
                        zGridList.SelectGridConf(i).previousResidue = zGridList.SelectGridConf(i - 1).currentResidue;
                    }
                    else {
                        zGridList.SelectGridConf(i).previousResidue = 0;
                    }
                }
                for (int i = 0; i < zGridList.Count; i++) {
                    if (unitLength == 0) {
                        zGridComboBox.Items.Add(i + " : " + zGridList.SelectGridConf(i).DataOutmicrom);
                    }
                    else if (unitLength == 1) {
                        zGridComboBox.Items.Add(i + " : " + zGridList.SelectGridConf(i).DataOutmm);
                    }
                    else if (unitLength == 2) {
                        zGridComboBox.Items.Add(i + " : " + zGridList.SelectGridConf(i).DataOut);
                    }
                }
            }
            // The display is refreshed even when nothing was deleted.
            allUpdate();
        }

        /// <summary>
        /// Deletes every segment whose DataOut lacks "PML" from the checked axis's list, then
        /// refills that axis's combo box with what is left.
        /// </summary>
        void gridAllDelButton_Click(object sender, EventArgs e) {
            // This collects the list indices to delete, in ascending order.
            List<int> tempList = new List<int>();
            if (xGridRadioButton.Checked == true) {
                xGridComboBox.Items.Clear();
                xGridComboBox.Text = "";
                for (int i = 0; i < xGridList.Count; i++) {
                    // Only entries without "PML" in their DataOut are marked for deletion.
                    if (!xGridList.SelectGridConf(i).DataOut.Contains("PML")) {
                        tempList.Add(i);
                    }
                }
                // Deleting from the highest index down keeps the lower indices valid. With indices
                // 1, 2 and 4 the removal order is 4, 2, 1, whereas ascending order would shift the
                // later entries after the first removal.
                for (int i = tempList.Count - 1; i >= 0; i--) {
                    xGridList.DeleteGridConfList(tempList[i]);
                }
                // The surviving segments, which all contain "PML", are relisted from index 0.
                for (int i = 0; i < xGridList.Count; i++) {
                    if (unitLength == 0) {
                        xGridComboBox.Items.Add(i + " : " + xGridList.SelectGridConf(i).DataOutmicrom);
                    }
                    else if (unitLength == 1) {
                        xGridComboBox.Items.Add(i + " : " + xGridList.SelectGridConf(i).DataOutmm);
                    } 
                    else if (unitLength == 2) {
                        xGridComboBox.Items.Add(i + " : " + xGridList.SelectGridConf(i).DataOut);
                    }
                }
            }
            // Y axis: the same collection and reverse-order removal, applied to yGridList.
            if (yGridRadioButton.Checked == true) {
                yGridComboBox.Items.Clear();
                yGridComboBox.Text = "";
                for (int i = 0; i < yGridList.Count; i++) {
                    if (!yGridList.SelectGridConf(i).DataOut.Contains("PML")) {
                        tempList.Add(i);
                    }
                }
                for (int i = tempList.Count - 1; i >= 0; i--) {
                    yGridList.DeleteGridConfList(tempList[i]);
                }
                for (int i = 0; i < yGridList.Count; i++) {
                    if (unitLength == 0) {
                        yGridComboBox.Items.Add(i + " : " + yGridList.SelectGridConf(i).DataOutmicrom);
                    }
                    else if (unitLength == 1) {
                        yGridComboBox.Items.Add(i + " : " + yGridList.SelectGridConf(i).DataOutmm);
                    } 
                    else if (unitLength == 2) {
                        yGridComboBox.Items.Add(i + " : " + yGridList.SelectGridConf(i).DataOut);
                    }
                }
            }
            // Z axis: the same collection and reverse-order removal, applied to zGridList.
            if (zGridRadioButton.Checked == true) {
                zGridComboBox.Items.Clear();
                zGridComboBox.Text = "";
                for (int i = 0; i < zGridList.Count; i++) {
                    if (!zGridList.SelectGridConf(i).DataOut.Contains("PML")) {
                        tempList.Add(i);
                    }
                }
                for (int i = tempList.Count - 1; i >= 0; i--) {
                    zGridList.DeleteGridConfList(tempList[i]);
                }
                for (int i = 0; i < zGridList.Count; i++) {
                    if (unitLength == 0) {
                        zGridComboBox.Items.Add(i + " : " + zGridList.SelectGridConf(i).DataOutmicrom);
                    }
                    else if (unitLength == 1) {
                        zGridComboBox.Items.Add(i + " : " + zGridList.SelectGridConf(i).DataOutmm);
                    }
                    else if (unitLength == 2) {
                        zGridComboBox.Items.Add(i + " : " + zGridList.SelectGridConf(i).DataOut);
                    }
                }
            }
            // The display is refreshed after the bulk removal.
            allUpdate();
        }

        /// <summary>
        /// Changing the selected 2D plane only triggers a full refresh through allUpdate; the XZ
        /// and XY handlers below do the same.
        /// </summary>
        void surfYZ2dRadioButton_CheckedChanged(object sender, EventArgs e) {
            allUpdate();
        }

        void surfXZ2dRadioButton_CheckedChanged(object sender, EventArgs e) {
            allUpdate();
        }

        void surfXY2dRadioButton_CheckedChanged(object sender, EventArgs e) {
            allUpdate();
        }
    }
}
