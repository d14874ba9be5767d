// Stands in for Plugin.FirebasePushNotification: the topics this device is subscribed to, kept in <ZALVITRO_DATA_DIR or ./data>/push_topics.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Plugin.FirebasePushNotification
{
    /// <summary>
    /// Subscribe and Unsubscribe only rewrite a local topic file under a shared lock, and nothing
    /// reaches Firebase Cloud Messaging, unlike the real plugin, which subscribes the device to
    /// topics there.
    /// </summary>
    public static class CrossFirebasePushNotification
    {
        public static bool IsSupported => true;
        public static FirebasePushNotificationManager Current { get; } = new FirebasePushNotificationManager();
    }

    public class FirebasePushNotificationManager
    {
        static readonly object Gate = new object();

        static string FilePath
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("ZALVITRO_DATA_DIR");
                return Path.Combine(string.IsNullOrEmpty(dir) ? "data" : dir, "push_topics.txt");
            }
        }

        public string[] SubscribedTopics { get { lock (Gate) return Read().ToArray(); } }

        public void Subscribe(string topic) => Change(t => { if (!t.Contains(topic)) t.Add(topic); });

        public void Unsubscribe(string topic) => Change(t => t.Remove(topic));

        static List<string> Read() => File.Exists(FilePath) ? File.ReadAllLines(FilePath).Where(l => l.Length > 0).ToList() : new List<string>();

        static void Change(Action<List<string>> change)
        {
            lock (Gate)
            {
                var topics = Read();
                change(topics);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
                File.WriteAllLines(FilePath, topics);
            }
        }
    }
}
