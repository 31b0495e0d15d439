/*
 * Keeps timestamped error, state and debug messages in memory through a shared instance and, once
 * StartDebug has run, also appends them to a log file under the common application data folder.
 * The constructor picks the log path, deletes any earlier log, and creates the mutex and the three
 * lists. If that setup fails, StartDebug, DoError, DoState and DoDebug return at once. Until
 * StartDebug opens the file, messages are only buffered. StartDebug then replays the buffers under
 * section headers and sets both flags so later messages are written straight through, each under
 * the mutex.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections;

namespace ClassManager
{
    public class DebugToTile
    {
        /// <summary>
        /// Shared instance made by GetInstance; the public constructor can still create separate
        /// instances, each with its own lists and file handle.
        /// </summary>
        private static DebugToTile DebugToTileInstance;

        private string DebugFile;
        private FileStream fs;
        private StreamWriter w;
        private Mutex Mut;
        private bool LogToFile;
        private bool LogDebug;
        private bool LogInitiated;
        /// <summary>
        /// ArError and ArState grow without limit, while ArDebug receives every message, errors and
        /// states included, and is capped at 1000 entries by AddToDebug.
        /// </summary>
        private ArrayList ArError;
        private ArrayList ArDebug;
        private ArrayList ArState;

        /// <summary>
        /// Creates the instance on the first call and returns the same one afterwards; the null
        /// check itself takes no lock.
        /// </summary>
        public static DebugToTile GetInstance()
        {
            if (DebugToTileInstance == null) DebugToTileInstance = new DebugToTile();
            return DebugToTileInstance;
        }

        public DebugToTile()
        {
            LogInitiated = false;
            string DebugFolder;

            DebugFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lanlevik Data");
            try
            {
                if (!System.IO.Directory.Exists(DebugFolder))
                {
                    System.IO.Directory.CreateDirectory(DebugFolder);
                }

                // The log sits two folder levels below common application data, and each folder is
                // created if it is absent.
                DebugFolder = System.IO.Path.Combine(DebugFolder, "SCLS");
                if (!System.IO.Directory.Exists(DebugFolder))
                {
                    System.IO.Directory.CreateDirectory(DebugFolder);
                }

                DebugFile = System.IO.Path.Combine(DebugFolder,"ClassManager.Log");
            }
            catch (Exception e)
            {
                // If creating the folders threw, the same path is built without creating them, so
                // opening the file in StartDebug may fail, and StartDebug then returns.
                DebugFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Lanlevik Data\SCLS\ClassManager.Log");
            }

            try
            {
                // Removing the old log makes each new instance start from an empty file; a missing
                // file or a failed delete is ignored.
                System.IO.File.Delete(DebugFile);
            }
            catch (Exception e)
            {
            }

            try
            {
                Mut = new Mutex();
                ArError = new ArrayList();
                ArState = new ArrayList();
                ArDebug = new ArrayList();
                // Set only once the mutex and all three lists exist; the logging methods test this
                // flag before touching any of them.
                LogInitiated = true;
            }
            catch (Exception e)
            {
                LogInitiated = false;
            }

            // Both flags start false, so messages are only buffered until StartDebug runs.
            LogToFile = false;
            LogDebug = false;
        }

        public void StartDebug()
        {
            Int32 i;
            String s;

            if (!LogInitiated) return;
            if (!LogToFile)
            {
                try
                {
                    // If opening throws, the method returns with LogToFile still false, so a later
                    // call tries again.
                    fs = new FileStream(DebugFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    w = new StreamWriter(fs);
                    LogToFile = true;
                }
                catch (Exception e)
                {
                    return;
                }
                try
                {
                    // The buffers are replayed only on the call that first opens the file. Each
                    // line is preceded by a seek to the end, so text appended by other handles
                    // sharing the file is not overwritten.
                    if (Mut.WaitOne())
                    {
                        w.WriteLine("-----------------       ERROR       -------------------------");
                        for (i = 0; i < ArError.Count; i++)
                        {
                            s = (string)ArError[i];
                            w.BaseStream.Seek(0, SeekOrigin.End);
                            w.WriteLine(s);
                            w.Flush();
                        }
                        w.WriteLine("-----------------       STATE       -------------------------");
                        for (i = 0; i < ArState.Count; i++)
                        {
                            s = (string)ArState[i];
                            w.BaseStream.Seek(0, SeekOrigin.End);
                            w.WriteLine(s);
                            w.Flush();
                        }
                        Mut.ReleaseMutex();
                    }
                }
                catch (Exception e)
                {
                    Mut.ReleaseMutex();
                }
            }
            // Because ArDebug also holds copies of every error and state message, those messages
            // appear a second time in this section.
            if (!LogDebug)
            {
                try
                {
                    if (Mut.WaitOne())
                    {
                        w.WriteLine("-----------------       DEBUG       -------------------------");
                        for (i = 0; i < ArDebug.Count; i++)
                        {
                            s = (string)ArDebug[i];
                            w.BaseStream.Seek(0, SeekOrigin.End);
                            w.WriteLine(s);
                            w.Flush();
                        }
                        Mut.ReleaseMutex();
                    }
                }
                catch (Exception e)
                {
                    Mut.ReleaseMutex();
                }
            }
            // Once both flags are true, further calls skip both blocks.
            LogToFile = true;
            LogDebug = true;
        }

        private void AddToDebug(String Str)
        {
            // Callers hold the mutex when calling this. When the 1001st entry is added, the oldest
            // one is removed, leaving 1000.
            ArDebug.Add("[" + DateTime.Now.ToString() + "] " + Str);
            while (ArDebug.Count > 1000) ArDebug.RemoveAt(0);
        }

        /// <summary>
        /// The timestamp is taken separately for the list entry and for the file line, so the two
        /// can differ slightly.
        /// </summary>
        public void DoError(String Str)
        {
            if (!LogInitiated) return;
            try
            {
                if (Mut.WaitOne())
                {
                    ArError.Add("[" + DateTime.Now.ToString() + "] " + Str);
                    AddToDebug(Str);
                    if (LogToFile)
                    {
                        w.BaseStream.Seek(0, SeekOrigin.End);
                        w.WriteLine("[" + DateTime.Now.ToString() + "] " + Str);
                        w.Flush();
                    }
                    Mut.ReleaseMutex();
                }
            }
            catch (Exception e)
            {
                Mut.ReleaseMutex();
            }
        }

        /// <summary>
        /// Same path as DoError, but the entry goes to the state list, which StartDebug replays
        /// under the STATE header.
        /// </summary>
        public void DoState(String Str)
        {
            if (!LogInitiated) return;
            try
            {
                if (Mut.WaitOne())
                {
                    ArState.Add("[" + DateTime.Now.ToString() + "] " + Str);
                    AddToDebug(Str);
                    if (LogToFile)
                    {
                        w.BaseStream.Seek(0, SeekOrigin.End);
                        w.WriteLine("[" + DateTime.Now.ToString() + "] " + Str);
                        w.Flush();
                    }
                    Mut.ReleaseMutex();
                }
            }
            catch (Exception e)
            {
                Mut.ReleaseMutex();
            }
        }

        public void DoDebug(String Str)
        {
            if (!LogInitiated) return;
            try
            {
                if (Mut.WaitOne())
                {
                    AddToDebug(Str);
                    // Written only after StartDebug has opened the file; before that the message
                    // goes only to the capped debug buffer.
                    if (LogDebug && LogToFile)
                    {
                        w.BaseStream.Seek(0, SeekOrigin.End);
                        w.WriteLine("[" + DateTime.Now.ToString() + "] " + Str);
                        w.Flush();
                    }
                    Mut.ReleaseMutex();
                }
            }
            catch (Exception e)
            {
                Mut.ReleaseMutex();
            }
        }

    }

}
