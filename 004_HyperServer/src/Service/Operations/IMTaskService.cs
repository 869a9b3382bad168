/*
 * Keeps a list of IM tasks and mirrors the whole list to an XML file after every change. Each task
 * holds one list of recipient ids that have not yet read it and one list of ids that have. The
 * constructor loads the file on first access, drops tasks with no unread recipients and rewrites
 * the file. GetIMData hands a caller the tasks still unread for its id and moves that id to the
 * read list, SetIMData appends new tasks, and DeletePC strips an id from both lists. Every read or
 * change, and each Dump, runs under synLock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using HyperServer.PO;
using Common;
using NSEC.Util;

namespace HyperServer.Service.Operations
{
    internal class IMTaskService
    {
        private static IMTaskService instance = null;
        private static readonly object locker = new object();
        /// <summary>
        /// Built once from ServerProfile.TSData with backslash separators.
        /// </summary>
        private readonly string IMTaskFile = string.Format("{0}\\static\\data\\imtask.db", ServerProfile.TSData);
        /// <summary>
        /// Starts empty, so a missing or unreadable file leaves the service with no tasks rather
        /// than failing.
        /// </summary>
        private readonly IMTasks tasks = new IMTasks();
        private readonly object synLock = new object();

        private IMTaskService()
        {
            lock (synLock)
            {
                try
                {
                    if (File.Exists(IMTaskFile))
                    {
                        Stream stream = new FileStream(IMTaskFile, FileMode.Open, FileAccess.Read);
                        XmlSerializer deserializer = new XmlSerializer(typeof(IMTasks));
                        this.tasks = (IMTasks)deserializer.Deserialize(stream);
                        stream.Close();
                        // Walking backwards keeps the indexes of unvisited items valid while
                        // RemoveAt shifts later items down.
                        for (int i = this.tasks.tasks.Count - 1; i >= 0; i--)
                        {
                            if (this.tasks.tasks[i].unread.Count == 0)
                            {
                                this.tasks.tasks.RemoveAt(i);
                            }
                        }
                        // Rewrites the file so the pruned tasks are gone from disk as well as from
                        // memory.
                        this.Dump();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "IMTaskService!IMTaskService crashed. Message:" + ex.Message);
                }
            }
        }

        public static IMTaskService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new IMTaskService();
                }
            }
            return instance;
        }

        public void DeletePC(string uid)
        {
            lock (synLock)
            {
                try
                {
                    // The break after each Remove is required, because continuing a foreach over a
                    // List after changing it throws on the next step. It also means only the first
                    // matching copy of uid is removed from each list.
                    foreach (IMTask task in this.tasks.tasks)
                    {
                        foreach (string item in task.unread)
                        {
                            if (uid.Equals(item))
                            {
                                task.unread.Remove(item);
                                break;
                            }
                        }
                        foreach (string item in task.readed)
                        {
                            if (uid.Equals(item))
                            {
                                task.readed.Remove(item);
                                break;
                            }
                        }
                    }
                    this.Dump();
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "IMTaskService!DeletePC crashed. Message:" + ex.Message);
                }
            }
        }


        /// <summary>
        /// Returns an empty IMDatas when the id has no unread tasks. A null uid throws at the first
        /// comparison; the exception is logged and nothing is saved.
        /// </summary>
        public IMDatas GetIMData(string uid)
        {
            IMDatas datas = new IMDatas();
            lock (synLock)
            {
                try
                {
                    foreach (IMTask task in this.tasks.tasks)
                    {
                        foreach (string item in task.unread)
                        {
                            if (uid.Equals(item))
                            {
                                IMData data = new IMData();
                                data.id = task.id;
                                data.sender = task.sender;
                                data.title = task.title;
                                data.content = task.content;
                                data.time = task.time;
                                datas.lstData.Add(data);
                                // Moving the id from unread to readed keeps the same task from
                                // being delivered to this id again. The break is needed because
                                // the unread list was just changed.
                                task.unread.Remove(item);
                                task.readed.Add(item);
                                break;
                            }
                        }
                    }
                    this.Dump();
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "IMTaskService!GetIMData crashed. Message:" + ex.Message);
                }
            }
            return datas;
        }

        public void SetIMData(IMTask task)
        {
            // Tasks are appended as given, so adding the same task twice stores and later delivers
            // two copies.
            lock (synLock)
            {
                this.tasks.tasks.Add(task);
                this.Dump();
            }
        }

        /// <summary>
        /// Callers must hold synLock. FileMode.Create truncates the file, so each call writes the
        /// full list. Write errors are swallowed, which leaves memory and disk out of step until
        /// the next successful Dump.
        /// </summary>
        private void Dump()
        {
            try
            {
                Stream stream = new FileStream(IMTaskFile, FileMode.Create, FileAccess.ReadWrite);
                XmlSerializer serializer = new XmlSerializer(typeof(IMTasks));
                serializer.Serialize(stream, this.tasks);
                stream.Close();
            }
            catch
            {
            }
        }
    }
}
