/*
 * Holds a fixed lookup table that pairs MIME types with a default file extension and the full set
 * of extensions each type covers.
 */
using System.Windows.Forms;

namespace CWS
{
    /// <summary>
    /// One table row: a MIME type, the extension to use by default, and the list of accepted
    /// extensions.
    /// </summary>
    struct Mime_fileExt
    {
        public string Mime;
        public string defaultExt;
        /// <summary>
        /// Every name is wrapped in '|' on both sides, e.g. "|jpg|jpeg|jpe|", so the string can be
        /// searched for a whole token like "|jpe|" without also matching "jpeg".
        /// </summary>
        public string allExt;
        public Mime_fileExt(string m,string d,string a)
        {
            Mime = m;
            defaultExt = d;
            allExt = a;
        }
    }

    struct Mime_fileExt_List
    {
        /// <summary>
        /// Shared static array with one row per MIME type; in every row the defaultExt also appears
        /// inside that row's own allExt list, e.g. "bin" within "|bin|class|dms|exe|lha|lzh|".
        /// </summary>
        public static Mime_fileExt[] mList = { 	
					new Mime_fileExt("text/html", "htm", "|htm|html|stm|"), 
					new Mime_fileExt("image/gif", "gif", "|gif|"), 
					new Mime_fileExt("application/x-shockwave-flash", "swf", "|swf|"), 
					new Mime_fileExt("application/x-javascript","js","|js|"),
					new Mime_fileExt("image/bmp", "bmp", "|bmp|"), 
					new Mime_fileExt("audio/x-wav", "wav", "|wav|"), 
					new Mime_fileExt("image/x-icon", "ico", "|ico|"), 
					new Mime_fileExt("image/jpeg", "jpg", "|jpg|jpeg|jpe|"), 
					new Mime_fileExt("text/css", "css", "|css|"), 
					new Mime_fileExt("video/mpeg", "mpg", "|mpg|mpeg|mpe|mpa|mp2|mpv2|"),
					new Mime_fileExt("text/richtext", "rtx", "|rtx|"), 
					new Mime_fileExt("application/msword", "doc", "|doc|dot|"), 
					new Mime_fileExt("video/x-msvideo", "avi", "|avi|"), 
					new Mime_fileExt("audio/mpeg", "mp3", "|mp3|"),
					new Mime_fileExt("video/x-ms-asf", "asf", "|asf|asr|asx|"), 
					new Mime_fileExt("video/quicktime", "mov", "|mov|qt|"), 
					new Mime_fileExt("application/octet-stream", "bin", "|bin|class|dms|exe|lha|lzh|"), 
					new Mime_fileExt("application/pdf", "pdf", "|pdf|"),
					new Mime_fileExt("application/rtf", "rtf", "|rtf|"), 
					new Mime_fileExt("application/vnd.ms-powerpoint", "ppt", "|ppt|pps|pot|"), 
					new Mime_fileExt("application/x-compressed", "tgz", "|tgz|"), 
					new Mime_fileExt("application/x-gzip", "gz", "|gz|"),
					new Mime_fileExt("application/x-msaccess", "mdb", "|mdb|"), 
					new Mime_fileExt("application/zip", "zip", "|zip|"), 
					new Mime_fileExt("audio/x-pn-realaudio", "ram", "|ram|ra|"), 
					new Mime_fileExt("x-world/x-vrml", "flr", "|flr|vrml|wrl|wrz|xaf|xof|")
				};
    }
}
