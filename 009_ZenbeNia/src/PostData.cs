/*
 * Builds a multipart/form-data body from name/value pairs and files. All text fields are written
 * first and all files after them, whatever order the arguments come in. A closing boundary ends
 * the body. Every part separator uses the fixed Boundary. Each file is labelled with an image
 * content type chosen by its extension.
 */
using System;
using System.IO;
using System.Text;

namespace ZenbeNia
{
    /// <summary>
    /// Holds either a text value or a file. A null _fileValue marks a text part.
    /// </summary>
    struct PostData
    {
        private readonly FileInfo _fileValue;
        private readonly string _name;
        private readonly string _value;

        public PostData(string name, FileInfo value)
        {
            _name = name;
            _fileValue = value;
            _value = null;
        }

        /// <summary>
        /// Booleans are sent as "true" or "false".
        /// </summary>
        public PostData(string name, bool value)
        {
            _name = name;
            _value = value.ToString().ToLower();
            _fileValue = null;
        }

        public PostData(string name, string value)
        {
            _name = name;
            _value = value;
            _fileValue = null;
        }

        public PostData(string name, long value)
        {
            _name = name;
            _value = value.ToString();
            _fileValue = null;
        }

        public PostData(string name, int value)
        {
            _name = name;
            _value = value.ToString();
            _fileValue = null;
        }

        public static string Boundary
        {
            get { return "----------------------"; }
        }

        private static void AddStringAsBytes(string data, MemoryStream stream)
        {
            var d = Encoding.UTF8.GetBytes(data);
            for (var i = 0; i < d.Length; i++)
                stream.WriteByte(d[i]);
        }

        /// <summary>
        /// Text parts are collected in a StringBuilder and written as one UTF-8 block. File parts
        /// are then written straight into the stream.
        /// </summary>
        public static byte[] GenerateMultiFormData(params PostData[] args)
        {
            var b = new StringBuilder();

            var stream = new MemoryStream();
            foreach (var arg in args)
                if (arg._fileValue == null)
                {
                    b.AppendLine("--" + Boundary);
                    b.AppendLine(string.Format("Content-Disposition: form-data; name=\"{0}\"", arg._name));
                    b.AppendLine();
                    b.AppendLine(arg._value);
                }
            var s = Encoding.UTF8.GetBytes(b.ToString());
            stream.Write(s, 0, s.Length);

            var firstFile = true;
            foreach (var arg in args)
                if (arg._fileValue != null)
                {
                    // The first file needs no leading CRLF because the text block already ends
                    // with a line break. Later files need one to end the previous file's bytes.
                    AddStringAsBytes((firstFile ? "" : "\r\n") + "--" + Boundary + "\r\n", stream);
                    firstFile = false;
                    AddStringAsBytes(string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n", arg._name, arg._fileValue.Name), stream);
                    // An unrecognised extension is labelled image/pjpeg, the same as JPEG.
                    switch (arg._fileValue.Extension.ToLower())
                    {
                        case ".jpg":
                        case ".jpeg":
                            AddStringAsBytes("Content-Type: image/pjpeg\r\n", stream);
                            break;
                        case ".gif":
                            AddStringAsBytes("Content-Type: image/gif\r\n", stream);
                            break;
                        case ".png":
                            AddStringAsBytes("Content-Type: image/x-png\r\n", stream);
                            break;
                        default:
                            AddStringAsBytes("Content-Type: image/pjpeg\r\n", stream);
                            break;
                    }
                    AddStringAsBytes("\r\n", stream);

                    // The whole file is read into memory before it is copied into the body.
                    var imageBytes = File.ReadAllBytes(arg._fileValue.FullName);
                    for (var i = 0; i < imageBytes.Length; i++)
                        stream.WriteByte(imageBytes[i]);
                }
            // The leading CRLF ends the last part's content, and the two trailing dashes mark the
            // end of the body.
            AddStringAsBytes("\r\n--" + Boundary + "--", stream);
            return stream.ToArray();
        }
    }
}
