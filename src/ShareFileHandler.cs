/*
 * Moves values of any XmlSerializer-compatible type between memory, XML text and named files in
 * the app's local folder, and attaches such a file to a share DataRequest. Serialize writes the
 * XML to a file; DeSerialize reads it back from the same name. AddStorageItem blocks on Serialize
 * and attaches the resulting file as the request's only storage item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;

namespace Map
{
    public class ShareFileHandler<T>
    {
        public static async Task<StorageFile> Serialize(T package, string filename)
        {
            // ReplaceExisting makes a second call with the same filename overwrite the earlier
            // file instead of failing.
            StorageFile file = await ApplicationData.Current.LocalFolder.CreateFileAsync(filename, CreationCollisionOption.ReplaceExisting);
            using (var fStream = await file.OpenAsync(Windows.Storage.FileAccessMode.ReadWrite))
            {
                using (var _IOutputStream = fStream.GetOutputStreamAt(0))
                {
                    XmlSerializer x = new XmlSerializer(typeof(T));
                    x.Serialize(_IOutputStream.AsStreamForWrite(), package);
                    await _IOutputStream.FlushAsync();
                }
            }
            return file;
        }

        public static async Task<T> DeSerialize(string filename)
        {
            // OpenIfExists creates an empty file when the name is absent instead of failing, so
            // the deserializer is reached even if nothing was saved under that name.
            StorageFile file = await ApplicationData.Current.LocalFolder.CreateFileAsync(filename, CreationCollisionOption.OpenIfExists);
            if (file != null)
            {
                var fStream = await file.OpenReadAsync();
                var _IInputStream = fStream;
                XmlSerializer x = new XmlSerializer(typeof(T));
                return (T)x.Deserialize(_IInputStream.AsStreamForRead());
            }

            return default(T);
        }

        public static string ToXmlString(T obj)
        {
            XmlSerializer x = new XmlSerializer(typeof(T));
            using (StringWriter textWriter = new StringWriter(System.Globalization.CultureInfo.InvariantCulture))
            {
                x.Serialize(textWriter, obj);
                return textWriter.ToString();
            }
        }

        /// <summary>
        /// Adds a ShareItem to the DataRequest.
        /// </summary>
        public static void AddStorageItem(T package, string filename, DataRequest dataRequest)
        {
            // Task.Run followed by Wait blocks the calling thread until the file has been written
            // and returned.
            var task = Task.Run(() => ShareFileHandler<T>.Serialize(package, filename));
            task.Wait();
            StorageFile storageFile = task.Result;
            List<StorageFile> lst = new List<StorageFile>();
            lst.Add(storageFile);
            dataRequest.Data.SetStorageItems(lst);
        }
    }
}
