/*
 * Unpacks LZMA-compressed asset bundles shipped with the app into the writable data folder, using
 * a pool of worker threads. The Start coroutine reads the bundle list from absinfo.dat and queues
 * "must-first" bundles ahead of the rest. It then starts the workers, feeds them a few tasks at a
 * time and collects the finished ones. Workers take tasks from the priority queue filled by
 * AddPriorTask before the normal queue, decode each bundle into a ".tmp" file and hand the task
 * back for the coroutine to rename and count. The queues and dictionaries are static, and the
 * component instance is the lock object. Once every listed bundle is counted, a marker file is
 * written so later launches skip the work.
 */
using SevenZip.Compression.LZMA;
using SevenZip;
using SimpleFramework;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System;

public class DecompressManager : MonoBehaviour
{
    private static DecompressManager _instance;

    /// <summary>
    /// Holds Time.time from Start, and is used only for the elapsed time logged on completion.
    /// </summary>
    float startTime;

    /// <summary>
    /// The constructor overwrites the static _instance, which the worker threads lock on.
    /// </summary>
    public DecompressManager()
    {
        _instance = this;
    }

    /// <summary>
    /// Names already handed to a queue. Both the coroutine and AddPriorTask check it, so neither
    /// queues a bundle twice.
    /// </summary>
    static Dictionary<string, bool> hasInTaskFiles = new Dictionary<string, bool>();
    /// <summary>
    /// Names the coroutine has counted as finished. Its Count is compared with totalNum to detect
    /// completion.
    /// </summary>
    static Dictionary<string, bool> decompressedFiles = new Dictionary<string, bool>();

    /// <summary>
    /// Every bundle from absinfo.dat in processing order, with the must-first ones at the front.
    /// The coroutine takes one name per step.
    /// </summary>
    static RingBuffer<string> allFilesToDecompress = new RingBuffer<string>(8192);

    static Dictionary<string, bool> allFilesToDecompressDic = new Dictionary<string, bool>();
    /// <summary>
    /// The number of distinct names in absinfo.dat. A repeated line counts once, so completion is
    /// measured against unique bundles.
    /// </summary>
    static int totalNum = 0;

    /// <summary>
    /// One bundle's unit of work. It is created on the main thread, filled in by a worker, and
    /// returned through taskListForRelease.
    /// </summary>
    public class Task
    {
        public string file;
        public string outPath;
        public bool isAndroid;
        public string inPath;
        /// <summary>
        /// A worker sets this only after the ".tmp" output is fully written and closed. It stays
        /// false when the output already existed.
        /// </summary>
        public bool needRename = false;
        /// <summary>
        /// When this is non-null, the coroutine logs it, shows a dialog and quits the app.
        /// </summary>
        public string error;
        /// <summary>
        /// Set only for must-first bundles queued by the coroutine. It is null for other bundles
        /// and for priority tasks.
        /// </summary>
        public MustCompressFileProcess mustDecompressProcess = null;
    }

    static ThreadStart ta;

    /// <summary>
    /// True once the marker file was found or all bundles have been counted.
    /// </summary>
    public static bool IsDone()
    {
        return done;
    }

    /// <summary>
    /// The match is by prefix, so an entry ending in "/" such as "uires/" covers every bundle below
    /// that folder.
    /// </summary>
    public static bool IsMustDecompressFile(string file)
    {
        for (int i = 0, len = mustFirstConfig.Length; i < len; ++i)
        {
            if (file.StartsWith(mustFirstConfig[i]))
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Workers read priorTaskList (filled by AddPriorTask) first, then taskList (fed by the
    /// coroutine). taskListForRelease carries finished, skipped and failed tasks back to the main
    /// thread.
    /// </summary>
    static RingBuffer<Task> priorTaskList = new RingBuffer<Task>(8192);
    static RingBuffer<Task> taskList = new RingBuffer<Task>(8192);
    static RingBuffer<Task> taskListForRelease = new RingBuffer<Task>(8192);

    public class MustDecompressInfo
    {
        public string file;
        public int size = 0;
        public MustCompressFileProcess process;
    }

    /// <summary>
    /// Tracks one must-first bundle's progress as size (done so far) against osize (total). It
    /// starts at 0 against the size from absinfo.dat. The LZMA decoder overwrites both values
    /// through SetProgress, and Done sets size to osize so a finished bundle counts as complete.
    /// </summary>
    public class MustCompressFileProcess : ICodeProgress
    {
        private long size = 0;
        private long osize = 0;

        public MustCompressFileProcess(int outSize)
        {
            this.osize = outSize;
        }

        void ICodeProgress.SetProgress(long inSize, long outSize)
        {
            this.size = inSize;
            this.osize = outSize;
        }

        public void GetProgress(out long size, out long osize)
        {
            size = this.size;
            osize = this.osize;
        }

        public void Done()
        {
            this.size = this.osize;
        }
    }

    static Dictionary<string, MustDecompressInfo> mustDecompressFile = new Dictionary<string, MustDecompressInfo>();
    static int mustDecompressSize = 0;
    static bool mustDecompressDone = false;
    static int mustDecompressCompleteSize = 0;

    public static string[] mustFirstConfig = new string[]
    {
        "StreamingAssets",
        "animatormuban.assetbundle",
        "uishader.assetbundle",
        "base_effect_first.assetbundle",
        "base_noise.assetbundle",
        "ui/uiwait.assetbundle",
        "ui/prompt.assetbundle",
        "ui/grayspmanager.assetbundle",
        "ui/account.assetbundle",
        "ui/affiche.assetbundle",
        "ui/svrselect.assetbundle",
        "ui/roleselectcreate.assetbundle",
        "ui/addmodulehelp.assetbundle",
        "base_sound.assetbundle",
        "sound/login_bgm.assetbundle",
        "font.assetbundle",
        "font/fzxkjw.assetbundle",
        "effect/longhun.assetbundle",
        "base_effect_first.assetbundle",
        "actors/nan.assetbundle",
        "actors/nv.assetbundle",
        "actors/zhengtai.assetbundle",
        "actors/yuling.assetbundle",
        "sound/openpanel.assetbundle",
        "sound/clickbutton.assetbundle",
        "sound/login_bgm.assetbundle",
        "sound/vo_qk_nan.assetbundle",
        "sound/vo_ll_nv.assetbundle",
        "sound/vo_fm_nv.assetbundle",
        "sound/vo_kl_nan.assetbundle",
        "sound/vo_kl_nv.assetbundle",
        "uires/",
        "animator/daonan.assetbundle",
        "animator/gongnan.assetbundle",
        "animator/jiannan.assetbundle",
        "animator/daonv.assetbundle",
        "animator/gongnv.assetbundle",
        "animator/jiannv.assetbundle",
        "animator/zhangnv.assetbundle",
        "animator/zhangnan.assetbundle",
        "ui/langchange/assetbundle",
    };

    /// <summary>
    /// Sums current sizes over summed totals. Example: totals of 100 and 300, with the first done
    /// (100) and the second at 150, give 250 / 400 = 0.625. Returns 0 when there are no must-first
    /// bundles or all totals are zero, and 1 once mustDecompressDone is set.
    /// </summary>
    public static float GetMustDecompressProcess()
    {
        if (mustDecompressDone)
        {
            return 1f;
        }

        long totalSize = 0;
        long totalOutSize = 0;
        foreach (var kv in mustDecompressFile)
        {
            long s = 0, os = 0;
            kv.Value.process.GetProgress(out s, out os);
            totalSize += s;
            totalOutSize += os;
        }

        if (totalOutSize == 0)
        {
            return 0;
        }

        return 1f * totalSize / totalOutSize;
    }

    static RingBuffer<FileStream> androidAPKFSCache = new RingBuffer<FileStream>(8192);


    IEnumerator Start()
    {
        startTime = Time.time;

        // OnCompressed writes this marker after a full run. Finding it marks everything done and
        // ends the coroutine without starting any workers.
        if (File.Exists(GetOutPath("decompressed.record")))
        {
            mustDecompressDone = true;
            done = true;
            yield break;
        }
        string line = null;
        string serverURL;
        if (Application.platform == RuntimePlatform.Android)
        {
            serverURL = Application.streamingAssetsPath;
        }
        else
        {
            serverURL = "file:///" + Application.streamingAssetsPath;
        }
        var www = new WWW(serverURL + "/absinfo.dat");
        yield return www;
        // Without the list nothing can be queued, so the app logs the error and quits.
        if (www.error != null)
        {
            Util.LogError(www.error);
            Application.Quit();
            yield break;
        }
        MemoryStream ms = new MemoryStream(www.bytes);
        var reader = new StreamReader(ms);
        line = null;
        var fileParse = new LinkedList<string>();
        Dictionary<string, bool> totalNumDictionary = new Dictionary<string, bool>();
        // Each line is "name|size". Reading stops at the end of the data or at the first line of
        // five characters or fewer. Must-first bundles go to the head, so they end up in reverse
        // order of appearance.
        while ((line = reader.ReadLine()) != null && line.Length > 5)
        {
            var info = line.Split('|');
            var abinfo = info[0];
            int webSize = Convert.ToInt32(info[1]);
            if (IsMustDecompressFile(I18NManager.GetMainAssetBundle(abinfo)))
            {
                fileParse.AddFirst(abinfo);
                var mustInfo = new MustDecompressInfo();
                mustInfo.file = abinfo;
                mustInfo.size = webSize;
                mustInfo.process = new MustCompressFileProcess(webSize);
                mustDecompressFile[abinfo] = mustInfo;
                mustDecompressSize += webSize;
            }
            else
            {
                fileParse.AddLast(abinfo);
            }
            totalNumDictionary[abinfo] = true;
        }
        totalNum = totalNumDictionary.Count;
        totalNumDictionary.Clear();
        totalNumDictionary = null;

        foreach (var fileParseItem in fileParse)
        {
            allFilesToDecompress.Enqueue(fileParseItem);
            allFilesToDecompressDic[fileParseItem] = true;
        }

        StartThread();
        // An empty list is complete at once, as no task will come back to count it.
        OnCompressed(null);

        // Each pass handles a finished task if one is waiting; otherwise it issues one new task.
        // The loop ends only when done is set and no names remain.
        while (true)
        {
            var t = taskListForRelease.Dequeue();

            if (t != null)
            {
                // A worker failure shows a system dialog, waits one second and quits the app.
                if (t.error != null)
                {
                    Util.LogError(t.error);
                    Util.GetAndroidActivity().Call("ShowSystemDialog", "need more space", "空间不足，请清理设备空间后重新打开游戏");
                    yield return new WaitForSeconds(1);
                    Application.Quit();
                    yield break;
                }
                // The worker's ".tmp" file is moved to its final name. If the move fails, the same
                // dialog is shown and the app quits.
                if (t.needRename)
                {
                    try
                    {
                        var tmpFile = new FileInfo(t.outPath + ".tmp");
                        tmpFile.MoveTo(t.outPath);
                    }
                    catch (Exception e)
                    {
                        Util.LogError(e.ToString());
                        Util.GetAndroidActivity().Call("ShowSystemDialog", "need more space", "空间不足，请清理设备空间后重新打开游戏");
                        Application.Quit();
                        yield break;
                    }
                }
                // Tasks whose output already existed arrive with needRename false and are only
                // counted.
                OnCompressed(t.file);
                continue;
            }

            string f = allFilesToDecompress.Dequeue();

            // A null name is treated as an empty list: the coroutine either finishes or waits a
            // frame for outstanding tasks.
            if (f == null)
            {
                if (done)
                {
                    yield break;
                }
                yield return null;
                continue;
            }

            // Names already queued, for example through AddPriorTask, are skipped here.
            if (hasInTaskFiles.ContainsKey(f))
            {
                continue;
            }

            string outPath = GetOutPath(f);

			// Keeps no more than four tasks waiting in taskList; the remaining names stay in
			// allFilesToDecompress until room appears.
			while (taskList.Count > 3)
			{
				yield return null;
			}

			Task task = new Task ();
			task.file = f;
			task.outPath = outPath;
			task.inPath = GetInPath (f);
			task.isAndroid = Application.platform == RuntimePlatform.Android;
			if(mustDecompressFile.ContainsKey(f)){
				task.mustDecompressProcess = mustDecompressFile[f].process;
			}
			taskList.Enqueue (task);
			hasInTaskFiles [f] = true;
			
		}
	}

	/// <summary>
	/// On Android, dataPath is the package file itself, and workers find each bundle inside it by
	/// zip entry. Elsewhere, each bundle is its own file under StreamingAssets/compressed.
	/// </summary>
	static string GetInPath(string file)
	{
		if (Application.platform == RuntimePlatform.Android) 
		{
			return Application.dataPath;
		}
		else {
			return Application.streamingAssetsPath + "/compressed/" + file;
		}
	}



	/// <summary>
	/// Moves a bundle ahead of the normal order. The name is mapped through I18NManager first. If
	/// it is neither queued nor finished, a task goes onto priorTaskList, and the coroutine later
	/// skips the name. Returns true in every case.
	/// </summary>
	public static bool AddPriorTask(string file)
	{
        file = I18NManager.GetABI18NPath(I18NManager.GetMainAssetBundle(file));
		if (hasInTaskFiles.ContainsKey(file))
		{
			return true;
		}

		if (decompressedFiles.ContainsKey(file))
		{
			return true;
		}

		Task task = new Task();
		task.file = file;
		task.outPath = GetOutPath(file);
		task.inPath = GetInPath(file);
		task.isAndroid = Application.platform == RuntimePlatform.Android;

		priorTaskList.Enqueue(task);
		hasInTaskFiles[file] = true;

		return true;
	}

    /// <summary>
    /// Becomes true only after the coroutine has counted the bundle, which is after its rename.
    /// </summary>
    public static bool FileDecompressed(string file)
    {
        if (decompressedFiles.ContainsKey(file))
        {
            return true;
        }
        return false;
    }
    static AndroidJavaObject androidAssetManager = null;
    /// <summary>
    /// Returns the start offset of an asset under "compressed/" inside the package, read through
    /// the Android AssetManager. The AssetManager is fetched once from the current activity and
    /// cached. Returns 0 on other platforms.
    /// </summary>
    static long GetAndroidOffset(string file)
    {
		if(Application.platform != RuntimePlatform.Android)
		{
			return 0;
		}       
        if(androidAssetManager == null)
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            androidAssetManager = jo.Call<AndroidJavaObject>("getAssets");
        }

        var afd = androidAssetManager.Call<AndroidJavaObject>("openFd", "compressed/" + file);
        long offset = afd.Call<long>("getStartOffset");

        afd.Call("close");

        return offset;
    }

    /// <summary>
    /// Set by Start or OnCompressed. Workers poll it, close their streams and exit.
    /// </summary>
    static bool done = false;

    /// <summary>
    /// A copy of Application.dataPath taken on the main thread in StartThread; workers read this
    /// copy.
    /// </summary>
    static string applicationDataPath = string.Empty;

    /// <summary>
    /// Each thread runs this loop. It checks the priority queue, then the normal queue, and sleeps
    /// 100 ms when both are empty. Every task, whether finished, skipped or failed, is posted to
    /// taskListForRelease. The Decoder and, on Android, the package streams belong to one thread
    /// and are reused for all its tasks.
    /// </summary>
    static void decompressThread()
    {
        FileStream input = null;
        ZipFile zipFile = null;
        FileStream zipStream = null;
        // One lock on the component guards queue access and file opening across all workers, since
        // the ring buffers are shared between threads.
        // Only Android reads the bundles out of the package file; elsewhere dataPath is a folder.
        if (Application.platform == RuntimePlatform.Android)
        lock (_instance)
        {

            // Two streams over the package: zipStream backs ZipFile for entry lookup, while input
            // is moved by hand to each entry's data.
            input = new System.IO.FileStream(applicationDataPath, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read);
            zipStream = new FileStream(applicationDataPath, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read);
            zipFile = new ZipFile(zipStream);
        }
        byte[] offBytes = new byte[2];

        Decoder decoder = new Decoder();

        while (true)
        {
            if (done)
            {
                input?.Close();
                zipFile?.Close();
                zipStream?.Close();
                return;
            }

            Task task = null;
            lock (_instance)
            {
                task = priorTaskList.Dequeue();
            }
            if (task == null)
            {
                lock (_instance)
                {
                    task = taskList.Dequeue();
                }
            }


            if (task == null)
            {
                Thread.Sleep(100);
                continue;
            }
            try
            {
                if (!task.isAndroid)
                {
                    lock (_instance)
                    {
                        input = new FileStream(task.inPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    }
                }
                else
                {
                    // On Android the package is read as a zip, so each bundle is located by its
                    // entry under "assets/compressed/", and input stays open across tasks; only the
                    // position is moved.
                    var e = zipFile.GetEntry("assets/compressed/" + task.file);
                    if (e == null)
                    {
                        task.error = "unfindinzip";
                        taskListForRelease.Enqueue(task);
                        continue;
                    }
                    // The entry offset points at the zip local file header. The name and
                    // extra-field lengths are 16-bit values at bytes 26 and 28. The data begins
                    // after the 30-byte header plus both fields. Example: a 20-byte name and no
                    // extra field put the data at Offset + 50.
                    input.Seek(e.Offset + 26, SeekOrigin.Begin);
                    input.Read(offBytes, 0, 2);
                    short length = BitConverter.ToInt16(offBytes, 0);
                    input.Read(offBytes, 0, 2);
                    short extra_length = BitConverter.ToInt16(offBytes, 0);
                    input.Seek(length + extra_length, SeekOrigin.Current);
                }
                lock (_instance)
                {
                    // Existing output is kept. The task goes back without needRename, so the
                    // coroutine only counts it.
                    if (File.Exists(task.outPath))
                    {
                        if (!task.isAndroid)
                        {
                            input.Close();
                        }
                        taskListForRelease.Enqueue(task);
                        continue;
                    }
                }
                string folder = Path.GetDirectoryName(task.outPath);
                if (!Directory.Exists(folder))
                {
                    lock (_instance)
                    {
                        Directory.CreateDirectory(folder);
                    }
                }
                // Output goes to outPath + ".tmp", and only the coroutine's rename gives it the
                // final name. So the File.Exists check above sees only completed files.
                FileStream fs = null;
                lock (_instance)
                {
                    fs = new FileStream(task.outPath + ".tmp", FileMode.Create, FileAccess.Write, FileShare.Read);
                }
                // Each bundle starts with an LZMA header: 5 bytes of coder properties, then the
                // 64-bit uncompressed length, then the compressed stream.
                byte[] properties = new byte[5];

                input.Read(properties, 0, 5);

                byte[] lenBytes = new byte[8];
                input.Read(lenBytes, 0, 8);

                long outLength = BitConverter.ToInt64(lenBytes, 0);

                decoder.SetDecoderProperties(properties);

                // input.Length is the whole stream's length (the entire package on Android). The
                // uncompressed length read from the header gives the output size. Progress is
                // reported to the must-first tracker when one is set.
                decoder.Code(input, fs, input.Length, outLength, task.mustDecompressProcess);

                fs.Flush();
                fs.Close();
                if (!task.isAndroid)
                {
                    input.Close();
                }
				task.needRename = true;
            }
            catch (Exception e)
            {
                task.error = e.ToString();
                taskListForRelease.Enqueue(task);
                break;
            }
            lock (_instance)
            {
                taskListForRelease.Enqueue(task);
            }
        }
    }

    /// <summary>
    /// Example: 8 cores give 6 threads; 3 cores give 1, which is raised to 2; 16 cores give 14,
    /// which is capped at 6.
    /// </summary>
    void StartThread()
    {
        applicationDataPath = Application.dataPath;
        int threadCount = SystemInfo.processorCount - 2;
        if (threadCount < 2)
        {
            threadCount = 2;
        }
        if (threadCount > 6)
        {
            threadCount = 6;
        }

        for (int i = 0; i < threadCount; i++)
        {
            new Thread(decompressThread).Start();
        }
    }

    static int decompressedCountTmp = 0;
    /// <summary>
    /// Runs on the main thread for each returned task, plus once with null. It marks the name
    /// finished and fills its progress tracker. When the finished count reaches totalNum, it writes
    /// a one-byte decompressed.record, sets done and logs the elapsed time.
    /// </summary>
    void OnCompressed(string fileName)
    {
        if(fileName != null)
        {
            decompressedFiles[fileName] = true;
            MustDecompressInfo d = null;
            if (mustDecompressFile.TryGetValue(fileName, out d))
            {
                d.process.Done();
            }
        }
        if(totalNum == decompressedFiles.Count)
        {
            FileStream fs = new FileStream(GetOutPath("decompressed.record"), FileMode.Create, FileAccess.Write, FileShare.Read);
            fs.WriteByte(1);
            fs.Close();
            done = true;
            Debug.LogError("don!!!!!!!!!!!!!!time = " + (Time.time - startTime));
            GC.Collect();
        }
    }

    static string GetOutPath(string file)
    {
        return Util.DataPath + "/" + file;
    }
}
