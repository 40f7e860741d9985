using System;
using System.Collections.Generic;
using System.IO;
using System.Web;

namespace Rose.Common.Utils
{
    /// <summary>
    /// Base for upload helpers. Files go under DestinationRelativePath, then an optional static
    /// folder from StaticDirectoryMap, then an optional dynamic folder given by the caller.
    /// </summary>
    public abstract class BaseFileUtility
    {
        protected BaseFileUtility(string destRelPath = "Uploads/Files")
        {
            DestinationRelativePath = destRelPath;
        }

        /// <summary>
        /// This map is built anew on each read. Key 0 means no extra folder. An unknown key makes
        /// SaveFile do nothing and GetFilePath return "".
        /// </summary>
        protected virtual Dictionary<int, string> StaticDirectoryMap => new Dictionary<int, string>
        {
            {0, ""},
        };

        protected bool DeleteFile(string filePath)
        {
            // This root comes from the APPL_PHYSICAL_PATH server variable, not from MapPath.
            // filePath is appended with no separator added.
            var serverBasePath = HttpContext.Current.Request.ServerVariables["APPL_PHYSICAL_PATH"];
            var path = string.Format("{0}{1}", serverBasePath, filePath);
            File.Delete(path);
            // Returns true whenever the file is absent afterwards, including when it never
            // existed, since File.Delete does not throw for a missing file.
            return !File.Exists(path);
        }

        /// <summary>
        /// فایل های موجود در دایر کتوری و همچنین دایرکتوری های زیرین را حذف می کند در صورتی که فایل های موجود با همان فایل همخوانی داشته باشد
        /// نسبت به پیدا کردن فایل در ابتدا اقدام می کند در صورت پیدا شدن فایل آندا دایر کتوری و زیر دایرکتوری های آن را پاک می کند
        /// </summary>
        /// <param name="rootPath"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool FileDeleteRecursive(string rootPath, string filename)
        {
            var filePath = string.Format("{0}/{1}", rootPath, filename);
            if (System.IO.File.Exists(filePath))
            {
                try
                {
                    System.IO.File.Delete(filePath);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }

            }
            else
            {
                // The search is depth-first, and only the first match found is deleted. A missing
                // rootPath throws here and is not caught.
                var dirs = System.IO.Directory.GetDirectories(rootPath);
                foreach (var d in dirs)
                {
                    if (FileDeleteRecursive(d, filename)) return true;
                }
                return false;
            }
        }

        public string DestinationRelativePath { get; private set; }

        public string DestinationRootPath => HttpContext.Current.Server.MapPath("~");


        public string GetFullPath(string relativePath)
        {
            // Plain concatenation: no separator is inserted between the root and relativePath.
            return string.Format("{0}{1}", DestinationRootPath, relativePath);
        }

        protected void SaveFile(Stream dataStream, string fileName, string dynamicDirectory="", int staticDirectoryKey =0)
        {
            var relativePath = GetOrMakeFileRelativePath(fileName, staticDirectoryKey,dynamicDirectory);
            if (relativePath == null) return;
            var path = GetFullPath(relativePath);
            var buffer = new byte[1024];
            // FileMode.Create overwrites an existing file. Copying starts at the stream's
            // current position, in 1 KB chunks. Errors reach the caller; a partly written file
            // can remain.
            using (var output = new FileStream(path, FileMode.Create))
            {
                var bytesRead = 0;
                while ((bytesRead = dataStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, bytesRead);
                }
            }
        }

        /// <summary>
        /// ایجاد مسیر مشخص شده برای فایل
        /// در صورت وارد کردن فقط اسم فایل از مسیر اصلی مربوطه را نظر می گیرد
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="staticDirectoryKey"></param>
        /// <param name="dynamicDirectory"></param>
        /// <returns></returns>
        private string GetOrMakeFileRelativePath(string fileName, int staticDirectoryKey, string dynamicDirectory)
        {
            var path = DestinationRelativePath;

            if(!StaticDirectoryMap.ContainsKey(staticDirectoryKey)) return null;
            // اگر استاتیک دایرکتوری وجود دارد
            if (!string.IsNullOrEmpty(StaticDirectoryMap[staticDirectoryKey]))
            {
                // The static folder comes from the map, not from the caller, so it is created
                // without the containment check.
                path = string.Format("{0}/{1}", path, StaticDirectoryMap[staticDirectoryKey]);
                if (!Directory.Exists(GetFullPath(path)))
                {
                    Directory.CreateDirectory(GetFullPath(path));
                }
            }

            // اگر دایناتیک دایرکتوری وارد شده است اقدام به ساختن آن می کند
            if (!string.IsNullOrEmpty(dynamicDirectory))
            {
                path = string.Format("{0}/{1}", path, dynamicDirectory);
                // This is checked before the folder is created, so a dynamic part holding ".."
                // cannot create directories outside the destination.
                if (!IsWithinDestination(path)) return null;
                if (!Directory.Exists(GetFullPath(path)))
                    Directory.CreateDirectory(GetFullPath(path));
            }
            

            var thePath = string.Format("{0}/{1}", path, fileName);
            if (!IsWithinDestination(thePath)) return null;
            return thePath;
        }

        private bool IsWithinDestination(string relativePath)
        {
            try
            {
                // The trailing separator stops a sibling such as "Uploads/Files2" from matching
                // "Uploads/Files". The destination folder itself therefore counts as outside.
                var basePath = Path.GetFullPath(GetFullPath(DestinationRelativePath))
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                var fullPath = Path.GetFullPath(GetFullPath(relativePath));
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Invalid path characters make GetFullPath throw, and such paths are treated as
                // outside.
                return false;
            }
        }

        /// <summary>
        /// Creates nothing. "" means an unknown key, a path outside the destination, or no such
        /// file.
        /// </summary>
        protected string GetFilePath(string fileName, string dynamicDirectory = "",  int staticDirectoryKey=0)
        {
            if(!StaticDirectoryMap.ContainsKey(staticDirectoryKey)) return "";
            var path = "";

            if (string.IsNullOrEmpty(StaticDirectoryMap[staticDirectoryKey]))
            {
                if (string.IsNullOrEmpty(dynamicDirectory))
                {
                    path = string.Format("{0}/{1}",DestinationRelativePath, fileName);
                }
                else
                {
                    path = string.Format("{0}/{1}/{2}",DestinationRelativePath, dynamicDirectory, fileName);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(dynamicDirectory))
                {
                    path = string.Format("{0}/{1}/{2}",DestinationRelativePath, StaticDirectoryMap[staticDirectoryKey], fileName);
                }
                else
                {
                    path = string.Format("{0}/{1}/{2}/{3}", DestinationRelativePath, StaticDirectoryMap[staticDirectoryKey], dynamicDirectory, fileName);
                }

            }

            if (!IsWithinDestination(path)) return "";
            var fullPath = GetFullPath(path);
            if (File.Exists(fullPath))
            {
                return path;
            }
            return "";
        }
    }
}
