/*
 * Runs the chip-database queries through the SQLiteDB helper and reads single values out of the
 * results. Each lookup follows the same order: put the query in SQL, fill ds with LoadData, keep
 * its first table in dt, then read a column of dt's first row with a ReadCol method. dt is shared
 * between queries and is replaced only when a result has a table, so a result without one leaves
 * the previous table in place. InsertChipIntoDb uses CheckIfChipIsAlreadyInDb to skip chips
 * already stored.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace NorlaRia
{
    public class SQLite
    {
        private SQLiteDB db = new SQLiteDB();

        private DataSet ds = new DataSet();
        private DataTable dt = new DataTable();

        private string SQL;

        public SQLite()
        {
        }

        private void LoadData(string SQL)
        {
            ds = db.LoadData(SQL);

            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
            }
        }

        private void LoadData(string SQL, string paramName, string paramValue)
        {
            SQLiteConnection m_dbConnection = db.GetDbCon();

            using (SQLiteCommand command = new SQLiteCommand(SQL, m_dbConnection))
            {
                // The name is passed as a parameter rather than placed in the SQL text; the
                // adapter opens and closes the connection itself when it is closed.
                command.Parameters.AddWithValue(paramName, paramValue);

                ds = new DataSet();

                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                {
                    adapter.Fill(ds);
                }
            }

            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
            }
        }

        private string ReadColAsString(string colName)
        {
            string t = "";
            // Returns "" when there are no rows and "ERROR" when reading the column fails, for
            // example on an unknown column name.
            if (dt.Rows.Count > 0)
            {
                try
                {
                    t = dt.Rows[0][colName].ToString();
                }
                catch (Exception exc)
                {
                    t = "ERROR";
                }
            }
            return t;
        }

        private byte ReadColAsByte(string colName)
        {
            string hexStr = ReadColAsString(colName);

            byte hexByte = 0;

            // Parsing is decimal, and any text that is not a number from 0 to 255 yields 0, e.g.
            // "300" gives 0.
            if ((hexStr != "") && (hexStr != "ERROR"))
            {
                try
                {
                    hexByte = byte.Parse(hexStr);
                }
                catch (Exception exc)
                {
                    hexByte = 0;
                }
            }


            return hexByte;
        }

        private UInt16 ReadColAsInt(string colName)
        {
            string hexStr = ReadColAsString(colName);

            UInt16 hexInt = 0;

            if ((hexStr != "") && (hexStr != "ERROR"))
            {
                try
                {
                    // Values above 65535 or text that is not a number give 0, the same as a
                    // missing row.
                    hexInt = UInt16.Parse(hexStr);
                }
                catch (Exception exc)
                {
                    hexInt = 0;
                }
            }

            return hexInt;
        }

        public string GetManufacturer(byte manufacturerId)
        {
            // The id goes in as decimal text inside a quoted literal, e.g. 239 gives
            // MANUFACTURER_BYTE='239'.
            SQL = "SELECT MANUFACTURER_NAME FROM flashspi_manufacturers WHERE MANUFACTURER_BYTE='" +
                manufacturerId + "';";

            LoadData(SQL);

            return (ReadColAsString("MANUFACTURER_NAME"));
        }

        public int GetAutoselId(string deviceName)
        {
            SQL = "SELECT * FROM device_list WHERE NAME=@name;";

            LoadData(SQL, "@name", deviceName);

            // A result of 0 means no device of that name was found.
            return (ReadColAsInt("ID"));
        }


        private bool CheckIfChipIsAlreadyInDb(string symbol)
        {
            SQL = "SELECT SYMBOL FROM flashspi_id WHERE SYMBOL=@symbol;";

            LoadData(SQL, "@symbol", symbol);

            // A missing row gives "", which matches only an empty symbol.
            if (ReadColAsString("SYMBOL").Equals(symbol))
            {
                return true; //if symbol already in db
            }

            return false; //if symbol is new and can be added
        }

        public void InsertChipIntoDb(Chip chip)
        {
            // The stored symbol is the name with its voltage suffix, so the same part at 1.8V is a
            // separate entry.
            if (CheckIfChipIsAlreadyInDb(chip.GetDeviceNameWithVoltage())) //do not insert already added chip
            {
                return;
            }

            SQLiteConnection m_dbConnection = db.GetDbCon();
            
            // Unlike the lookups, the insert opens the connection itself and closes it after both
            // success and failure.
            m_dbConnection.Open();
            

            using (SQLiteCommand command = new SQLiteCommand(
                "INSERT INTO flashspi_id (MANUFACTURER,SYMBOL,SIZE,ID_MANUFACTURER,ID_MSB,ID_LSB,ID_EXT,AUTOSEL_ID,VPP) VALUES ( @manufacturer , @name , @size , @id1 , @id2 , @id3 , @id4 , @autosel , @vpp)",
                    m_dbConnection))
            {
                command.Parameters.AddWithValue("@manufacturer", chip.GetManufacturerName());
                command.Parameters.AddWithValue("@name", chip.GetDeviceNameWithVoltage());

                // A zero exponent means the size is unknown, and it is stored as NULL.
                if (chip.GetSizeAsPowerOf2() > 0)
                {
                    command.Parameters.AddWithValue("@size", chip.GetSizeAsPowerOf2().ToString());
                }
                else
                {
                    command.Parameters.AddWithValue("@size", DBNull.Value);
                }

                command.Parameters.AddWithValue("@id1", chip.manufacturerId.ToString());
                command.Parameters.AddWithValue("@id2", chip.deviceId1.ToString());
                command.Parameters.AddWithValue("@id3", chip.deviceId2.ToString());
                command.Parameters.AddWithValue("@id4", DBNull.Value);

                if (chip.GetAutoSelId() > 0)
                {
                    command.Parameters.AddWithValue("@autosel", chip.GetAutoSelId().ToString());
                }
                else
                {
                    command.Parameters.AddWithValue("@autosel", DBNull.Value);
                }

                // VPP holds "18" only for a 1.8V chip with no autosel id; every other case stores
                // NULL.
                if ((chip.voltage == 18) && (chip.GetAutoSelId() == 0))
                {
                    command.Parameters.AddWithValue("@vpp", chip.voltage.ToString());
                }
                else
                {
                    command.Parameters.AddWithValue("@vpp", DBNull.Value);
                }

                try
                {
                    command.ExecuteNonQuery();

                    m_dbConnection.Close();
                }
                catch (Exception exc)
                {
                    m_dbConnection.Close();
                    // The connection is closed before the error is rethrown as a plain Exception
                    // that carries only the original message.
                    throw new Exception(exc.Message);
                }
            }
        }
    }
}
