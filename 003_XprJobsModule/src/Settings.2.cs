/*
 * Reads process parameters from a Jet OLE DB database file and turns them into speed values, lead
 * angles, kerf width and sigma clearance for a given process, material and thickness. It also
 * lists process names and gives the thickness range of a process. The four parameter methods each
 * open their own connection, map the caller's material to a material type through the Mapping
 * Material table, and then read the first matching row of the Process Data table chosen by the
 * constructor. Only the path and table fields are shared, and both are set once at construction,
 * so calls need no particular order. A failed open, a query error or a missing row ends the call
 * early with an empty string, zero or an empty list, after closing the connection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Globalization;
using XprJobsModule.Properties;

namespace XprJobsModule
{
    //---

    public class Settings
    {
        /// <summary>
        /// Path to the database file. It is placed inside double quotes in the Data Source of each
        /// connection string, so it may contain spaces.
        /// </summary>
        protected string _dbFullPath = "";
        /// <summary>
        /// Suffix that selects the process table: "X" makes the queries read [Process Data - X],
        /// while an empty value reads [Process Data].
        /// </summary>
        protected string _refProcessDataTable = "";

        //---

        public Settings(string DatabasePathName, string DatabaseTableRef)
        {
            // Nothing is checked or opened here. A bad path only shows up later, when a method
            // fails to open its connection and returns its empty result.
            _dbFullPath = DatabasePathName;
            _refProcessDataTable = DatabaseTableRef;
        }

        //---

        public string GetSpeedParameters(string Process, string Material, double Thickness, double Diameter, double Elongate)
        {
            // The connection is opened for this call and closed before each return. Any exception
            // from Open, not just OleDbException, gives the empty-string result.
            var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + _dbFullPath + "\";");
            try
            {
                connection.Open();
            }
            catch (Exception )
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            // define map from Material to Material Type

            string materialType = "";
            // Under OLE DB the ? placeholder is positional, so the parameter name added below is
            // not matched against the query text. Only the order in which parameters are added
            // counts.
            string materialRequest = "SELECT * FROM [Mapping Material] WHERE [Material] = ?";

            var materialTable = new DataTable();
            var materialDataAdapter = new OleDbDataAdapter();
            try
            {
                materialDataAdapter.SelectCommand = new OleDbCommand(materialRequest, connection);
                // The material is trimmed so leading or trailing spaces from the caller do not
                // prevent a match.
                materialDataAdapter.SelectCommand.Parameters.AddWithValue("@Material", Material.Trim());
                materialDataAdapter.SelectCommand.ExecuteNonQuery();
                materialDataAdapter.Fill(materialTable);
            }
            catch (OleDbException)
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            // An unknown material leaves no type to query with, so the method gives up with an
            // empty string.
            if (materialTable.Rows == null || materialTable.Rows.Count <= 0) 
            {
                if (connection != null)
                    connection.Close();
                return "";
            }
            // If several mapping rows match, only the first is used. A null Material Type converts
            // to an empty string and is handled the same as a missing mapping.
            materialType = materialTable.Rows[0]["Material Type"].ToString();
            if (materialType.Length <= 0)
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            // define speed parameters

            string processDataRequest = "SELECT * FROM [Process Data" + (_refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "") + "]";

            // The first condition gets WHERE and later ones get AND, because the base SELECT has
            // no " WHERE " unless the table suffix itself contains it. The two ? values must then
            // be added in the order Process, Material.
            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Process] = ?";
            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Material] = ?";
            // Thickness is written into the SQL text with invariant formatting, so 1.5 becomes
            // "1.5" whatever the user's locale. The row's Thickness must equal this value exactly
            // to match.
            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Thickness] = " + Thickness.ToString(CultureInfo.InvariantCulture);

            var processDataTable = new DataTable();
            var processDataAdapter = new OleDbDataAdapter();
            try
            {
                processDataAdapter.SelectCommand = new OleDbCommand(processDataRequest, connection);
                processDataAdapter.SelectCommand.Parameters.AddWithValue("@Process", (object)Process ?? DBNull.Value);
                // The Material column of the process table is compared with the mapped material
                // type, not with the name the caller passed.
                processDataAdapter.SelectCommand.Parameters.AddWithValue("@Material", materialType);
                processDataAdapter.SelectCommand.ExecuteNonQuery();
                processDataAdapter.Fill(processDataTable);
            }
            catch (OleDbException)
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            // No row for this process, type and thickness gives an empty string. When several rows
            // match, only the first is used below.
            if (processDataTable.Rows == null || processDataTable.Rows.Count <= 0)
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            // define work speed parameters

            var siginalRow = processDataTable.Rows[0];
            // Collects the seven speed values as text joined by "|||", with no separator at the
            // end, for example "11.200|||8.000|||...".
            var speedParameterString = "";

            // calculate sigma
            
            double sigmaClearen = 0;
            // A cell that is empty or not numeric under the current culture leaves sigma at 0
            // rather than failing.
            double.TryParse(siginalRow["Sigma clearence"].ToString(), out sigmaClearen);
            // Worked example: Diameter 10 and sigma clearance 0.2 give 10.2. With Thickness 2 the
            // ratio below is then 5.1.
            var innerRadius = Diameter + sigmaClearen;
            var relativeElongate = 0.0;
            // For a thickness of zero or near zero the ratio stays 0, so every speed value reduces
            // to its constant coefficient.
            if (Math.Abs(Thickness) > 1e-12)
                relativeElongate = innerRadius / Thickness;

            // define speed values

            for (var _index = 6; _index < 6 + 27; _index += 4)
            {
                // The loop starts at column 6 and steps by 4 while below 33, so it runs for 6, 10,
                // 14, 18, 22, 26 and 30. It reads columns 6 through 33 by position, so the row
                // must have at least 34 columns in that order, and each group of four holds
                // coefficients A to D.
                double speedParamA = 0; double.TryParse(siginalRow[_index + 0].ToString(), out speedParamA);
                double speedParamB = 0; double.TryParse(siginalRow[_index + 1].ToString(), out speedParamB);
                double speedParamС = 0; double.TryParse(siginalRow[_index + 2].ToString(), out speedParamС);
                double speedParamD = 0; double.TryParse(siginalRow[_index + 3].ToString(), out speedParamD);
                // Evaluates A + B·r + C·r² + D·r³ for the ratio r. With r = 5.1, A = 1, B = 2 and
                // C = D = 0, this gives 11.2, written as "11.200".
                var speedValue = (speedParamD * relativeElongate * relativeElongate * relativeElongate) + (speedParamС * relativeElongate * relativeElongate) + (speedParamB * relativeElongate) + speedParamA;
                // Negative polynomial results are clamped to zero, so a speed is never reported
                // below 0.
                if (speedValue < 0) speedValue = 0;
                speedParameterString += (speedParameterString.Length > 0 ? "|||" : "") + speedValue.ToString("#0.000", CultureInfo.InvariantCulture);
            }
            if (connection != null)
                connection.Close();
            return speedParameterString;
        }

        //---

        public string GetAngleParameters(string Process, string Material, double Thickness, double Diameter, double Elongate)
        {
            // Uses the same open, material mapping and process row lookup as GetSpeedParameters,
            // with the same empty-string result on each failure.
            var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + _dbFullPath + "\";");
            try
            {
                connection.Open();
            }
            catch (Exception )
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            // define map from Material to Material Type

            string materialType = "";
            string materialRequest = "SELECT * FROM [Mapping Material] WHERE [Material] = ?";

            var materialTable = new DataTable();
            var materialDataAdapter = new OleDbDataAdapter();
            try
            {
                materialDataAdapter.SelectCommand = new OleDbCommand(materialRequest, connection);
                materialDataAdapter.SelectCommand.Parameters.AddWithValue("@Material", Material.Trim());
                materialDataAdapter.SelectCommand.ExecuteNonQuery();
                materialDataAdapter.Fill(materialTable);
            }
            catch (OleDbException)
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            if (materialTable.Rows == null || materialTable.Rows.Count <= 0)
            {
                if (connection != null)
                    connection.Close();
                return "";
            }
            materialType = materialTable.Rows[0]["Material Type"].ToString();
            if (materialType.Length <= 0)
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            // define angle parameters

            string processDataRequest = "SELECT * FROM [Process Data" + (_refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "") + "]";

            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Process] = ?";
            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Material] = ?";
            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Thickness] = " + Thickness.ToString(CultureInfo.InvariantCulture);

            var processDataTable = new DataTable();
            var processDataAdapter = new OleDbDataAdapter();
            try
            {
                processDataAdapter.SelectCommand = new OleDbCommand(processDataRequest, connection);
                processDataAdapter.SelectCommand.Parameters.AddWithValue("@Process", (object)Process ?? DBNull.Value);
                processDataAdapter.SelectCommand.Parameters.AddWithValue("@Material", materialType);
                processDataAdapter.SelectCommand.ExecuteNonQuery();
                processDataAdapter.Fill(processDataTable);
            }
            catch (OleDbException)
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            if (processDataTable.Rows == null || processDataTable.Rows.Count <= 0)
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            // define work angle parameters

            var signalRow = processDataTable.Rows[0];

            double sigmaClearen = 0;
            // Three columns feed the geometry below. Each defaults to 0 when its cell is empty or
            // does not parse.
            double.TryParse(signalRow["Sigma clearence"].ToString(), out sigmaClearen);
            double kerfRadius = 0;
            double.TryParse(signalRow["Circle kerf width"].ToString(), out kerfRadius);
            double kerfHeight = 0;
            double.TryParse(signalRow["Level A kerf width"].ToString(), out kerfHeight);

            // The working radius subtracts the circle kerf width, unlike GetSpeedParameters, which
            // uses only Diameter plus sigma.
            var innerRadius = Diameter + sigmaClearen - kerfRadius;
            var cutAngle = 0.0;
            var lead1 = 0.0;
            var lead2 = 0.0;
            // An Elongate within 1e-6 of zero takes the first geometry. Any other value, including
            // a negative one, takes the second.
            if (Math.Abs(Elongate) < 1e-6)
            {
                // The three distances are the sides of a triangle, and the angle opposite
                // distanceCuncutin is found by the law of cosines.
                var distanceCuncutin = 0.25 * innerRadius + 0.5 * kerfHeight;
                var distanceLead1 = 0.25 * innerRadius;
                var distanceLead2 = 0.5 * innerRadius - 0.5 * kerfHeight;
                var cosAngle = 0.0;
                // The expression is (a² + b² − c²) / (2ab). If either side is about zero, the
                // cosine stays 0 and the angle is 90°. Example: innerRadius 8 and kerfHeight 2
                // give sides 2, 3 and 3, a cosine of 1/3 and an angle of about 70.53°.
                if (Math.Abs(distanceLead1) > 1e-12 && Math.Abs(distanceLead2) > 1e-12)
                    cosAngle = 0.5 * (distanceLead1 * distanceLead1 + distanceLead2 * distanceLead2 - distanceCuncutin * distanceCuncutin) / distanceLead1 / distanceLead2;
                // Rounding can push the ratio slightly outside [−1, 1], where Math.Acos returns
                // NaN, so it is clamped first.
                if (cosAngle > 1) cosAngle = 1;
                if (cosAngle < -1) cosAngle = -1;
                cutAngle = Math.Acos(cosAngle) * 180 / Math.PI;
                // With a 70.53° angle, lead1 is 360 − 70.53 − 15 = 274.47.
                lead1 = 360 - cutAngle - 15;
                // lead2 lies halfway between lead1 and 360. For lead1 274.47 it is 360 − 0.5 ×
                // 85.53, about 317.24.
                lead2 = 360 - 0.5 * (360 - lead1);
                // Past a cut angle of 165° lead1 would fall below 180, so the leads are held at
                // 180 and 270, their values at 165°.
                if (cutAngle > 165) 
                { 
                    lead1 = 180; 
                    lead2 = 270; 
                }
            }
            else
            {
                // In this branch the cut-in distance also adds half the circle kerf width, and the
                // second side no longer subtracts half the kerf height.
                var distanceCuncutin = 0.25 * innerRadius + 0.5 * kerfHeight + 0.5 * kerfRadius;
                var distanceLead1 = 0.25 * innerRadius;
                var distanceLead2 = 0.5 * innerRadius;
                // Chooses between two angle formulas by comparing the circle kerf width with
                // 0.5·innerRadius·(√5 − 1) minus the kerf height. For innerRadius 8 and kerfHeight
                // 0.2 the limit is about 4.944 − 0.2 = 4.744.
                if (kerfRadius >= 0.5 * innerRadius * (Math.Sqrt(5.0) - 1.0) - kerfHeight)
                {
                    // Math.Max keeps the square-root argument non-negative. The root is the leg of
                    // a right triangle whose hypotenuse is distanceCuncutin and whose other leg is
                    // half the radius; distanceLead1 is then subtracted from it.
                    var moveCuncutinoSqrt = Math.Sqrt(Math.Max(-0.25 * innerRadius * innerRadius + distanceCuncutin * distanceCuncutin, 0.0)) - distanceLead1;
                    if (moveCuncutinoSqrt < 0) moveCuncutinoSqrt = 0;
                    // The offset is clamped to 0 first and then to Elongate, so the elongation
                    // bounds it from above.
                    if (moveCuncutinoSqrt > Elongate) moveCuncutinoSqrt = Elongate;
                    // Math.Atan2 of the half-width over the offset gives an angle in radians. An
                    // offset of 0 gives 90°, so cutAngle is also 90°. A larger offset makes
                    // cutAngle approach 180°.
                    cutAngle = Math.Atan2(0.5 * innerRadius + 0.5 * kerfRadius, moveCuncutinoSqrt);
                    cutAngle = 180 - cutAngle * 180 / Math.PI;
                }
                else
                {
                    // Same law-of-cosines step as in the first geometry, using the sides set
                    // above.
                    var cosAngle = 0.0;
                    if (Math.Abs(distanceLead1) > 1e-12 && Math.Abs(distanceLead2) > 1e-12)
                        cosAngle = 0.5 * (distanceLead1 * distanceLead1 + distanceLead2 * distanceLead2 - distanceCuncutin * distanceCuncutin) / distanceLead1 / distanceLead2;
                    if (cosAngle > 1) cosAngle = 1;
                    if (cosAngle < -1) cosAngle = -1;
                    cutAngle = Math.Acos(cosAngle) * 180 / Math.PI;
                }
                // This branch has no 15° reduction and no 165° cap, so lead1 is simply 360 −
                // cutAngle. A 90° angle gives lead1 270 and lead2 315.
                lead1 = 360 - cutAngle;
                lead2 = 360 - 0.5 * (360 - lead1);
            }
            if (connection != null)
                connection.Close();
            // Returns exactly two values, "lead1|||lead2", each with three decimals and a point
            // separator, for example "274.471|||317.236".
            return lead1.ToString("#0.000", CultureInfo.InvariantCulture) + "|||" + lead2.ToString("#0.000", CultureInfo.InvariantCulture);
        }

        //---

        public double GetKerfParameter(string Process, string Material, double Thickness)
        {
            // Follows the same lookup path as the string methods, but every failure returns 0.
            // Callers cannot tell that apart from a stored width of 0.
            var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + _dbFullPath + "\";");
            try
            {
                connection.Open();
            }
            catch (Exception )
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }

            // define map from Material to Material Type

            string materialType = "";
            string materialRequest = "SELECT * FROM [Mapping Material] WHERE [Material] = ?";

            var materialTable = new DataTable();
            var materialDataAdapter = new OleDbDataAdapter();
            try
            {
                materialDataAdapter.SelectCommand = new OleDbCommand(materialRequest, connection);
                materialDataAdapter.SelectCommand.Parameters.AddWithValue("@Material", Material.Trim());
                materialDataAdapter.SelectCommand.ExecuteNonQuery();
                materialDataAdapter.Fill(materialTable);
            }
            catch (OleDbException)
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }

            if (materialTable.Rows == null || materialTable.Rows.Count <= 0)
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }
            // As in the other lookups, only the first mapping row counts and an empty type ends
            // the call.
            materialType = materialTable.Rows[0]["Material Type"].ToString();
            if (materialType.Length <= 0)
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }

            // define process data

            string processDataRequest = "SELECT * FROM [Process Data" + (_refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "") + "]";

            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Process] = ?";
            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Material] = ?";
            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Thickness] = " + Thickness.ToString(CultureInfo.InvariantCulture);

            var processDataTable = new DataTable();
            var processDataAdapter = new OleDbDataAdapter();
            try
            {
                processDataAdapter.SelectCommand = new OleDbCommand(processDataRequest, connection);
                processDataAdapter.SelectCommand.Parameters.AddWithValue("@Process", (object)Process ?? DBNull.Value);
                processDataAdapter.SelectCommand.Parameters.AddWithValue("@Material", materialType);
                processDataAdapter.SelectCommand.ExecuteNonQuery();
                processDataAdapter.Fill(processDataTable);
            }
            catch (OleDbException)
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }

            if (processDataTable.Rows == null || processDataTable.Rows.Count <= 0)
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }

            // return kerf's width

            var signalRow = processDataTable.Rows[0];
            double kerfRadius = 0;
            // The circle kerf width is returned as stored. A blank or unparseable cell yields 0.
            double.TryParse(signalRow["Circle kerf width"].ToString(), out kerfRadius);
            if (connection != null)
                connection.Close();
            return kerfRadius;
        }

        //---

        public double GetSigmaParameter(string Process, string Material, double Thickness)
        {
            // Mirrors GetKerfParameter but returns the Sigma clearence column, again with 0 for
            // every failure.
            var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + _dbFullPath + "\";");
            try
            {
                connection.Open();
            }
            catch (Exception )
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }

            // define map from Material to Material Type

            string materialType = "";
            string materialRequest = "SELECT * FROM [Mapping Material] WHERE [Material] = ?";

            var materialTable = new DataTable();
            var materialDataAdapter = new OleDbDataAdapter();
            try
            {
                materialDataAdapter.SelectCommand = new OleDbCommand(materialRequest, connection);
                materialDataAdapter.SelectCommand.Parameters.AddWithValue("@Material", Material.Trim());
                materialDataAdapter.SelectCommand.ExecuteNonQuery();
                materialDataAdapter.Fill(materialTable);
            }
            catch (OleDbException)
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }

            if (materialTable.Rows == null || materialTable.Rows.Count <= 0)
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }
            materialType = materialTable.Rows[0]["Material Type"].ToString();
            if (materialType.Length <= 0)
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }

            // define process data

            string processDataRequest = "SELECT * FROM [Process Data" + (_refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "") + "]";

            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Process] = ?";
            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Material] = ?";
            processDataRequest += (processDataRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Thickness] = " + Thickness.ToString(CultureInfo.InvariantCulture);

            var processDataTable = new DataTable();
            var processDataAdapter = new OleDbDataAdapter();
            try
            {
                processDataAdapter.SelectCommand = new OleDbCommand(processDataRequest, connection);
                processDataAdapter.SelectCommand.Parameters.AddWithValue("@Process", (object)Process ?? DBNull.Value);
                processDataAdapter.SelectCommand.Parameters.AddWithValue("@Material", materialType);
                processDataAdapter.SelectCommand.ExecuteNonQuery();
                processDataAdapter.Fill(processDataTable);
            }
            catch (OleDbException)
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }

            if (processDataTable.Rows == null || processDataTable.Rows.Count <= 0)
            {
                if (connection != null)
                    connection.Close();
                return 0;
            }

            // return sigma clearance

            var signalRow = processDataTable.Rows[0];
            double sigmaClearen = 0;
            // This is the same column that GetSpeedParameters and GetAngleParameters add to
            // Diameter.
            double.TryParse(signalRow["Sigma clearence"].ToString(), out sigmaClearen);
            if (connection != null)
                connection.Close();
            return sigmaClearen;
        }
        //---

        public string GetProcessStrings()
        {
            // Lists processes from the whole process table with no material or thickness filter,
            // so no mapping step is needed.
            var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + _dbFullPath + "\";");
            try
            {
                connection.Open();
            }
            catch (Exception )
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            // define universal list of processes

            var speedRequest = "SELECT * FROM [Process Data" + (_refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "") + "]";
            var speedTable = new DataTable();
            var speedDataAdapter = new OleDbDataAdapter();
            try
            {
                speedDataAdapter.SelectCommand = new OleDbCommand(speedRequest, connection);
                speedDataAdapter.SelectCommand.ExecuteNonQuery();
                speedDataAdapter.Fill(speedTable);
            }
            catch (OleDbException)
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            // An empty table returns an empty string, the same result as a failed open.
            if (speedTable.Rows == null || speedTable.Rows.Count <= 0)
            {
                if (connection != null)
                    connection.Close();
                return "";
            }

            // Built as "name|||" for each distinct process, so a non-empty result ends with the
            // separator, for example "Cut|||Mark|||".
            var processStrings = "";
            foreach (DataRow CurRow in speedTable.Rows)
            {
                if (CurRow["Process"] == null) continue;
                // A DBNull cell is not null, but its ToString is empty, so this check is what
                // skips rows with no process.
                if (CurRow["Process"].ToString().Length <= 0) continue;
                // The "*" entry is left out of the list.
                if (CurRow["Process"].ToString() == "*") continue;
                // Deduplication looks for the whole name between separators in the text built so
                // far, so a name that only ends like a listed one is still added.
                if (("|||" + processStrings).Contains("|||" + CurRow["Process"] + "|||")) continue;
                processStrings += CurRow["Process"] + "|||";
            }
            if (connection != null)
                connection.Close();
            // Names keep the order of the rows returned by the unsorted SELECT.
            return processStrings;
        }

        //---

        public ArrayList GetThicknessData(string Process)
        {
            // The list is returned empty on any early exit. Otherwise it holds two doubles: the
            // smallest and the largest thickness.
            var thicknessData = new ArrayList();
            var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + _dbFullPath + "\";");
            try
            {
                connection.Open();
            }
            catch (Exception )
            {
                if (connection != null)
                    connection.Close();
                return thicknessData;
            }

            // define universal list of thickness

            string speedRequest = "SELECT [Thickness] FROM [Process Data" + (_refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "") + "]";
            // Sorting by thickness lets the first and last rows stand for the minimum and the
            // maximum.
            speedRequest += (speedRequest.Contains(" WHERE ") ? " AND " : " WHERE ") + "[Process] = ?" + " ORDER BY [Thickness] ASC";

            var speedTable = new DataTable();
            var speedDataAdapter = new OleDbDataAdapter();
            try
            {
                speedDataAdapter.SelectCommand = new OleDbCommand(speedRequest, connection);
                speedDataAdapter.SelectCommand.Parameters.AddWithValue("@Process", (object)Process ?? DBNull.Value);
                speedDataAdapter.SelectCommand.ExecuteNonQuery();
                speedDataAdapter.Fill(speedTable);
            }
            catch (OleDbException)
            {
                if (connection != null)
                    connection.Close();
                return thicknessData;
            }

            // A process with no rows gives an empty list.
            if (speedTable.Rows == null || speedTable.Rows.Count <= 0)
            {
                if (connection != null)
                    connection.Close();
                return thicknessData;
            }

            // The unboxing cast requires the value to be a Double. A null or another numeric type
            // throws InvalidCastException, which is not caught in this method.
            thicknessData.Add((double)speedTable.Rows[0][0]);
            // With a single row, both entries are the same thickness.
            thicknessData.Add((double)speedTable.Rows[speedTable.Rows.Count - 1][0]);

            if (connection != null)
                connection.Close();
            return thicknessData;
        }
    }
}
