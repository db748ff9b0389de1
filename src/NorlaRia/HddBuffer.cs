/*
 * Stages a block of bytes in a named file under a shared temp folder. The Init overloads create or
 * truncate the file and fill it from a size and fill pattern, a HexBox, a byte list or another
 * buffer's file. Open then attaches a writer and a reader to one stream, the Write overloads and
 * ReadByte work on it, and Close releases it, so calls must follow the order Init, Open, write or
 * read, Close. Deinit deletes the file and also runs from the finalizer, so the file lasts only as
 * long as the object. Most failures are shown through Program.ShowError and reported as false.
 */
using Be.Windows.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using NORLARIA;

namespace NorlaRia
{
    public class HddBuffer
    {
        /// <summary>
        /// Static, so a fallback chosen by any constructor changes the folder for every buffer
        /// created afterwards.
        /// </summary>
        public static string tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "NORLARIA");

        public string Name { get; private set; }
        public string Path { get; private set; }
        public bool IsInitialized { get; private set; }
        public bool IsOpened { get; private set; }

        private FileStream stream;
        private BinaryWriter writer;
        public BinaryReader reader;

        public HddBuffer(string fileName)
        {
            try
            {
                Directory.CreateDirectory(tempPath);
            }
          
            catch(Exception exc)
            {
                // Falls back to a "temp" folder relative to the working directory; the error shown
                // if that also fails carries the first exception.
                tempPath = System.IO.Path.Combine("", "temp");

                try
                {
                    Directory.CreateDirectory(tempPath);
                }
                catch //cannot create directory, even in local "temp" folder
                {
                    Program.ShowError(string.Format("Application requires access to temp folder to work properly!\n\n{0}", exc));
                }
            }

            Name = fileName;
            Path = System.IO.Path.Combine(tempPath, fileName);

            IsInitialized = false;
            IsOpened = false;
        }

        ~HddBuffer()
        {
            // Removes the backing file when the object is collected.
            Deinit();
        }

        public bool Init()
        {
            try
            {
                if (stream != null)
                {
                    stream.Close();
                }

                // FileMode.Create truncates an existing file to zero length, so each Init starts
                // empty; the stream is closed at once and reopened by Open.
                stream = new FileStream(Path, FileMode.Create);
                stream.Close();
                IsInitialized = true;
            }
            catch (IOException x)
            {
                Program.ShowError(x);
                return false;
            }
            catch (Exception x)
            {
                Program.ShowError(x);
                return false;
            }

            return true;
        }

        public bool Init(uint size, bool randomData, bool addSizeToCurrentFile = false, byte emptyByte = 0xFF)
        {
            Random rand = new Random();

            if (!addSizeToCurrentFile)
            {
                //create and close the file
                if (!this.Init())
                {
                    return false;
                }
            }

            if (!this.Open())
            {
                return false;
            }

            if (addSizeToCurrentFile)
            {
                //if file already exists, go to the last position and add header to the end
                stream.Position = stream.Length;
            }

            //create buffer for empty (normally 0xFF) bytes
            uint BUF_SIZE = 439583;

            // Data is written in chunks of 439583 bytes, or as one chunk of the whole size when it
            // is smaller.
            if (size < BUF_SIZE)
            {
                BUF_SIZE = size;
            }

            byte[] buf = new byte[BUF_SIZE];

            if (randomData)
            {
                for (int i = 0; i < buf.Length; i++)
                {
                    // Next(1, 254) yields values from 1 to 253.
                    buf[i] = (byte)rand.Next(1, 254); //not 0 and 255 - in case there is "emptyByte" parameter set (usually 0xFF)
                }
            }
            else
            {
                //fill buffer with empty (default) bytes
                Util.Unsafe.Memset(buf, emptyByte, buf.Length);
            }

            // For a size of 1000000, two full chunks write 879166 bytes and the remaining 120834
            // go byte by byte; a size of 0 writes nothing.
            while (size > 0)
            {
                if (size >= buf.Length)
                {
                    this.Write(buf);
                    size -= (uint)buf.Length;
                }
                else
                {
                    //if buffer is not full but something was left, write it byte by byte
                    for (uint i = 0; i < size; i++)
                    {
                        this.Write(buf[i]);
                    }

                    size = 0;
                }
            }

            if (!this.Close())
            {
                return false;
            }

            return true;
        }

        public bool Init(HexBox source, uint length)
        {
            if (!Init())
            {
                return false;
            }

            if (!Open())
            {
                return false;
            }

            // The chunked path needs a file-backed provider whose length fits an int offset; any
            // other provider is copied one byte at a time.
            if ((source.ByteProvider is DynamicFileByteProvider) && (source.ByteProvider.Length <= Int32.MaxValue))
            {
                DynamicFileByteProvider file = source.ByteProvider as DynamicFileByteProvider;

                int fileOffset = 0;

                while (length > 0)
                {
                    if (length > Constants.BIG_BUFFER)
                    {
                        Write(file.ReadBytes(fileOffset, Constants.BIG_BUFFER));
                        fileOffset += Constants.BIG_BUFFER;

                        length -= (uint)Constants.BIG_BUFFER;
                    }
                    else
                    {
                        Write(file.ReadBytes(fileOffset, (int)length));
                        fileOffset += (int)length;

                        length = 0;
                    }
                }
            }
            else //for virtual file
            {
                // Bytes past the end of the source are padded with 0xFF: a 10-byte source copied
                // with length 16 ends with six 0xFF bytes.
                for (long i = 0; i < length; i++)
                {
                    if (i < source.ByteProvider.Length)
                    {
                        Write(source.ByteProvider.ReadByte(i));
                    }
                    else
                    {
                        Write(0xFF);
                    }
                }
            }

            if (!Close())
            {
                return false;
            }

            return true;
        }

        public bool Init(List<byte> buffer)
        {
            if (!Init())
            {
                return false;
            }

            if (!Open())
            {
                return false;
            }

            Write(buffer);

            if (!Close())
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool Init(HddBuffer source)
        {
            try
            {
                if (File.Exists(Path))
                {
                    File.Delete(Path);
                }

                // The old file is deleted first because File.Copy without overwrite fails when the
                // target exists; the open and close that follow only confirm the copy can be
                // opened.
                File.Copy(source.Path, Path);

                stream = new FileStream(Path, FileMode.Open);
                stream.Close();
                IsInitialized = true;

                return true;
            }
            catch (Exception x)
            {
                Program.ShowError(x);
                return false;
            }
        }

        public bool Init(HddBuffer source, ulong size)
        {
            try
            {
                if (File.Exists(Path))
                {
                    File.Delete(Path);
                }

                File.Copy(source.Path, Path);

                stream = new FileStream(Path, FileMode.Open);
                stream.Close();
                IsInitialized = true;

                return true;
            }
            catch (Exception x)
            {
                Program.ShowError(x);
                return false;
            }
        }

        public bool Deinit()
        {
            try
            {
                // A missing file is skipped, so calling Deinit twice still returns true.
                if (File.Exists(Path))
                {
                    File.Delete(Path);
                }

                IsInitialized = false;
            }
            catch (Exception x)
            {
                Program.ShowError(x);
                return false;
            }

            return true;
        }

        public bool Open()
        {
            try
            {
                // FileMode.Open puts the position at 0, so writes after Open overwrite from the
                // start unless the caller moves the position.
                if (File.Exists(Path))
                {
                    stream = new FileStream(Path, FileMode.Open);
                }
                else
                {
                    // A missing file is first created empty by Init.
                    Init();
                    stream = new FileStream(Path, FileMode.Open);
                }

                // Writer and reader share the one stream, so a read after a write continues where
                // the write stopped.
                writer = new BinaryWriter(stream);
                reader = new BinaryReader(stream);
            }
            catch (Exception x)
            {
                Program.ShowError(x);
                return false;
            }

            IsOpened = true;

            return true;
        }

        public bool Close()
        {
            try
            {
                if (reader != null)
                {
                    reader.Close();
                }

                if (writer != null)
                {
                    writer.Close();
                }

                if (stream != null)
                {
                    stream.Close();
                }

                IsOpened = false;
            }
            catch (Exception x)
            {
                Program.ShowError(x);
                return false;
            }

            return true;
        }

        public void Write(List<byte> listByte)
        {
            listByte.ForEach((b) => writer.Write(b));
        }

        public void Write(byte[] buf)
        {
            writer.Write(buf);
        }

        public void Write(byte[] buf, uint length)
        {
            // length must not exceed buf.Length, or the indexing throws.
            for (uint i = 0; i < length; i++)
            {
                writer.Write(buf[i]);
            }
        }

        public void Write(byte b)
        {
            // Unlike the other Write overloads, this one does nothing instead of throwing when
            // Open has never succeeded.
            if (writer != null)
            {
                writer.Write(b);
            }
        }

        //just from HddBuffer
        public void SetPosition(uint pos)
        {
            // Positions at or past the current length are ignored, so this cannot extend the file.
            if ((stream != null) && (pos < stream.Length))
            {
                stream.Position = pos;
            }
        }

        public byte ReadByte()
        {
            // At end of file FileStream.ReadByte returns -1, which the cast turns into 255, the
            // same as a stored 0xFF.
            return (byte)stream.ReadByte();
        }
    }
}
