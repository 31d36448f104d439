using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using litsdk;

namespace litcore
{
    /// <summary>
    /// 在程序目录中的 DLL 和 litcore 自身中查找步骤
    /// </summary>
    public static class ActivityLoader
    {
        static readonly HashSet<string> scanned = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        static readonly List<Type> types = new List<Type>();
        static readonly List<ActivityInfo> infos = new List<ActivityInfo>();
        static readonly object sync = new object();

        /// <summary>
        /// 读取新加入程序目录的 DLL
        /// </summary>
        public static void LoadActivities()
        {
            lock (sync)
            {
                if (scanned.Add(typeof(ActivityLoader).Assembly.Location)) AddAssembly(typeof(ActivityLoader).Assembly);
                foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                {
                    if (!scanned.Add(Path.GetFullPath(file))) continue;
                    try
                    {
                        AddAssembly(Assembly.LoadFrom(file));
                    }
                    catch (Exception)
                    {
                        // 不是 .NET 程序集或缺少依赖
                    }
                }
            }
        }

        static void AddAssembly(Assembly assembly)
        {
            Type[] found;
            try { found = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { found = e.Types.Where(t => t != null).ToArray(); }
            foreach (Type type in found)
            {
                if (type.IsAbstract || !typeof(Activity).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null) continue;
                if (types.Exists(t => t.FullName == type.FullName)) continue;
                types.Add(type);
                ActivityInfoAttribute a = type.GetCustomAttribute<ActivityInfoAttribute>();
                if (a != null)
                {
                    infos.Add(new ActivityInfo { ActivityFullName = type.FullName, Name = a.Name, Index = a.Index, IsLinux = a.IsLinux, IsWinForm = a.IsWinForm, IsFront = a.IsFront, Search = a.Search ?? "" });
                }
            }
        }

        static void EnsureLoaded()
        {
            if (scanned.Count == 0) LoadActivities();
        }

        /// <summary>
        /// 每个工具箱步骤一个实例
        /// </summary>
        public static List<Activity> GetActivities()
        {
            EnsureLoaded();
            lock (sync) return infos.Select(i => CreateActivity(i.ActivityFullName)).ToList();
        }

        public static List<ActivityInfo> GetActivityInfos()
        {
            EnsureLoaded();
            lock (sync) return infos.ToList();
        }

        /// <summary>
        /// 是否已载入该全名的步骤
        /// </summary>
        public static bool Contains(string fullName)
        {
            EnsureLoaded();
            lock (sync) return infos.Exists(i => i.ActivityFullName == fullName);
        }

        /// <summary>
        /// 按类型全名新建步骤，未知时返回 null
        /// </summary>
        public static Activity CreateActivity(string fullName)
        {
            EnsureLoaded();
            Type type;
            lock (sync) type = types.Find(t => t.FullName == fullName);
            return type == null ? null : (Activity)Activator.CreateInstance(type);
        }
    }
}
