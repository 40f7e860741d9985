/*
 * Saves and looks up uploaded files under a web application's folder, laid out as
 * destination/type/year-month/file name, where the type folder comes from the content type chosen
 * for each instance. SaveFile builds and creates folders through GetOrMakeFileRelativePath. Saving
 * and lookup both pass each candidate path through IsWithinDestination before touching the disk.
 * Paths are resolved from the application root through HttpContext, so calls need a current
 * request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;

namespace Rose.Common.Utils
{
    public class FileUtility
    {
        private static Dictionary<ContentType, string> typePathList;
        private ContentType CntType { get; set; }

        public FileUtility(ContentType contentType, string destRelPath = "Uploads/Files")
        {
            DestinationRelativePath = destRelPath;
            CntType = contentType;
        }

        public static Dictionary<ContentType, string> TypePathList
        {
            get
            {
                // Built on first read and shared by all instances; it is filled before it is shared,
                // so concurrent first reads never see it half built. Every ContentType needs an
                // entry here, or lookups throw KeyNotFoundException.
                if (typePathList == null)
                {
                    var list = new Dictionary<ContentType, string>();
                    list.Add(ContentType.Resource, "Resource");
                    list.Add(ContentType.Architect, "Architect");
                    typePathList = list;
                }
                return typePathList;
            }
        }

        /// <summary>
        /// Checks rootPath itself first, then each subfolder depth first, and stops at the first
        /// file deleted, so only one match is removed. A missing rootPath makes GetDirectories
        /// throw, and a failed delete returns false without searching further.
        /// </summary>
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


        /// <summary>
        /// Appends the relative path to the mapped root without inserting a separator, so relative
        /// paths must fit directly after the root text.
        /// </summary>
        public string getFullPath(string relativePath)
        {
            return string.Format("{0}{1}", DestinationRootPath, relativePath);
        }

        /// <summary>
        /// ym names the subfolder, e.g. "139301" from DateUtil.GetPersianYM. Nothing is saved when
        /// ym is empty or the destination root is missing. Write errors reach the caller, and an
        /// existing file is overwritten.
        /// </summary>
        public void SaveFile(Stream dataStream, string fileName, string ym)
        {
            var relativePath = GetOrMakeFileRelativePath(fileName, ym);
            if (relativePath == null) return;
            var path = getFullPath(relativePath);
            var buffer = new byte[1024];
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
        /// <param name="ym"></param>
        /// <returns></returns>
        private string GetOrMakeFileRelativePath(string fileName, string ym)
        {
            // Order matters here: the destination folder must already exist, while the type and
            // year-month folders are created on demand. With the defaults, type Resource and ym
            // "139301" give "Uploads/Files/Resource/139301/" followed by the file name.
            if (string.IsNullOrEmpty(ym)) return null;
            var path = DestinationRelativePath;
            if (!Directory.Exists(getFullPath(path))) return null;
            path = string.Format("{0}/{1}", path, TypePathList[CntType]);
            if (!Directory.Exists(getFullPath(path)))
            {
                Directory.CreateDirectory(getFullPath(path));
            }
            path = string.Format("{0}/{1}", path, ym);
            // The year-month folder is checked before it is created, so a ym containing ".."
            // cannot create folders outside the destination. The type folder comes only from
            // TypePathList.
            if (!IsWithinDestination(path)) return null;
            if (!Directory.Exists(getFullPath(path))) Directory.CreateDirectory(getFullPath(path));

            var thePath = string.Format("{0}/{1}", path, fileName);
            if (!IsWithinDestination(thePath)) return null;
            return thePath;
        }

        private bool IsWithinDestination(string relativePath)
        {
            try
            {
                // The base path gets exactly one trailing separator, so a sibling such as Files2
                // does not count as inside Files. GetFullPath resolves ".." segments, and a path
                // it cannot parse makes the check return false.
                var basePath = Path.GetFullPath(getFullPath(DestinationRelativePath))
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                var fullPath = Path.GetFullPath(getFullPath(relativePath));
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string GetFilePath(string fileName, string ym)
        {
            // Builds and checks the path but creates nothing. It returns the relative path when
            // the file exists, and an empty string otherwise, including when the path leaves the
            // destination.
            var path = string.Format("{0}/{1}/{2}/{3}", DestinationRelativePath, TypePathList[CntType], ym, fileName);
            if (!IsWithinDestination(path)) return "";
            var fullPath = getFullPath(path);
            if (File.Exists(fullPath))
            {
                return path;
            }
            return "";
        }

        public enum ContentType
        {
            Resource,
            Architect
        }
    }
}
