/*
 * Wraps a Stream so that each read or write waits at most a set number of milliseconds. Every call
 * starts the asynchronous Begin operation, waits on its wait handle, and then finishes with the
 * matching End call in a finally block. ReadByte and WriteByte go through Read and Write using one
 * shared one-byte buffer.
 */
using Franson.BlueTools;
using System;
using System.IO;
using System.Threading;

namespace TordaTor.Bluetooth
{
    public class BlueToolsStreamWrapper
    {
        /// <summary>
        /// Milliseconds passed to WaitOne in Write. With the default of 0 the wait returns at once,
        /// so a write that has not already finished counts as a timeout.
        /// </summary>
        private int writeTimeout;
        private int readTimeout;
        /// <summary>
        /// Each instance holds its own stream, and Close nulls only that instance's stream.
        /// </summary>
        private Stream stream;


        public int WriteTimeout
        {
            get { return writeTimeout; }
            set { writeTimeout = value; }
        }
        public int ReadTimeout
        {
            get { return readTimeout; }
            set { readTimeout = value; }
        }
        /// <summary>
        /// Reused by ReadByte and WriteByte, so those two must not run at the same time on one
        /// instance.
        /// </summary>
        private byte[] tempBuf = new byte[1];
        public BlueToolsStreamWrapper(Stream theStream)
        {
            stream = theStream;
        }

        public void Close()
        {
            stream.Close();
            stream = null;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
           
            IAsyncResult asyncWriteResult = null;
            try
            {
                asyncWriteResult = stream.BeginWrite(buffer, offset, count, null, null);
                WaitHandle waitHandle = asyncWriteResult.AsyncWaitHandle;

                // WaitOne returns false when the time runs out before the write completes; the
                // timeout exception then leaves the method after the finally block has run.
                if (!waitHandle.WaitOne(writeTimeout, false))
                {
                    throw new Exception("Write Timeout");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {                
                try
                {
                    // End is called on both branches, so the asynchronous operation is always
                    // concluded. The timed-out branch first sets the wait handle, which requires
                    // that handle to be a ManualResetEvent.
                    if (asyncWriteResult.IsCompleted)
                    {
                        stream.EndWrite(asyncWriteResult);
                    }
                    else
                    {
                        ((ManualResetEvent)asyncWriteResult.AsyncWaitHandle).Set();
                        stream.EndWrite(asyncWriteResult);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            IAsyncResult asyncReadResult = null;
            int bytesRead = -1;

            try
            {
                asyncReadResult = stream.BeginRead(buffer, offset, count, null, null);
                WaitHandle waitHandle = asyncReadResult.AsyncWaitHandle;

                if (!waitHandle.WaitOne(readTimeout, false))
                {
                    throw new Exception("Read Timeout");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
               
                try
                {
                    // Only a completed read stores the EndRead count. On the timeout branch the
                    // count is discarded and the timeout exception propagates, so the return below
                    // is reached only after a completed read.
                    if (asyncReadResult.IsCompleted)
                    {
                        bytesRead = stream.EndRead(asyncReadResult);
                    }
                    else
                    {
                        ((ManualResetEvent)asyncReadResult.AsyncWaitHandle).Set();
                        stream.EndRead(asyncReadResult);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return bytesRead;
        }
        /// <summary>
        /// Returns the byte as 0 to 255, or -1 when Read reports no bytes.
        /// </summary>
        public int ReadByte()
        {
            if (Read(tempBuf, 0, 1) > 0)
                return tempBuf[0];
            return -1;
        }

        public void WriteByte(byte value)
        {
            tempBuf[0] = value;
            Write(tempBuf, 0, 1);
        }

        /// <summary>
        /// Returns 1 when the stream is set and its Length is nonzero, otherwise 0, so this is a
        /// yes/no flag and not a byte count. It is the only member here that checks for a stream
        /// that Close has set to null.
        /// </summary>
        public int BytesToRead
        {
            get
            {                
                if (stream != null)
                {
                    if (stream.Length != 0)
                        return 1;
                }
                return 0;
            }
        }
        public void Flush()
        {            
            stream.Flush();        
        }
    }
    
}
