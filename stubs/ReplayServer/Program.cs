// Stand-in for the servers the program reaches by plain HTTP, which can't be had here: the update
// server (replay-updates.example), the programme listing server (httptoudp.kwaoo.me) and the replay
// playlist and segment server (ktv.zone). The program reaches it through the proxy named in
// http_proxy; it answers by the asked host and path, from the request and the files beside it
// (version, programmes.txt).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace ReplayServer
{
    static class Program
    {
        static readonly string dossier = AppDomain.CurrentDomain.BaseDirectory;

        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Repondre(context));
            }
        }

        static void Repondre(HttpListenerContext context)
        {
            Uri url = context.Request.Url;
            HttpListenerResponse response = context.Response;
            string chemin = url.Host + url.AbsolutePath;
            try
            {
                if (chemin == "replay-updates.example/downloadReplay/version")
                    Envoyer(response, File.ReadAllText(Path.Combine(dossier, "version")).Trim());
                else if (chemin.StartsWith("httptoudp.kwaoo.me/tv/replay/"))
                    Envoyer(response, Programmes(Uri.UnescapeDataString(url.AbsolutePath.Substring("/tv/replay/".Length))));
                else if (chemin == "ktv.zone/m3u.m3u8")
                    Envoyer(response, Playlist(context.Request.QueryString["channel"], long.Parse(context.Request.QueryString["timestamp"]), int.Parse(context.Request.QueryString["duration"])));
                else if (chemin == "ktv.zone/segment.ts")
                    Segment(response, context.Request.QueryString["channel"], long.Parse(context.Request.QueryString["timestamp"]));
                else
                    response.StatusCode = 404;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(url + " : " + ex.Message);
                response.StatusCode = 500;
            }
            response.Close();
        }

        static void Envoyer(HttpListenerResponse response, string texte)
        {
            byte[] corps = Encoding.UTF8.GetBytes(texte);
            response.ContentType = "text/plain; charset=utf-8";
            response.ContentLength64 = corps.Length;
            response.OutputStream.Write(corps, 0, corps.Length);
        }

        /// <summary>The channel's programmes (id|titre|chaine|description|debut|fin|length|categorie), joined with %#%.</summary>
        static string Programmes(string chaine)
        {
            string[] programmes = File.ReadAllLines(Path.Combine(dossier, "programmes.txt"), Encoding.UTF8)
                .Where(ligne => ligne.Split('|').Length == 8 && ligne.Split('|')[2] == chaine).ToArray();
            return programmes.Length == 0 ? "Aucun programme trouvé !" : string.Join("%#%", programmes);
        }

        /// <summary>One segment URL on this server per 10 seconds from the timestamp.</summary>
        static string Playlist(string chaine, long timestamp, int duree)
        {
            StringBuilder m3u = new StringBuilder("#EXTM3U\n");
            for (int i = 0; i < duree; i++)
                m3u.Append("#EXTINF:10,\nhttp://ktv.zone/segment.ts?channel=" + chaine + "&timestamp=" + (timestamp + 10 * i) + "\n");
            return m3u.ToString();
        }

        /// <summary>
        /// 50 transport stream packets of 188 bytes (sync byte 0x47) that carry the channel and the time.
        /// Every other segment is sent without a Content-Length (chunked); one not yet broadcast is not found.
        /// </summary>
        static void Segment(HttpListenerResponse response, string chaine, long timestamp)
        {
            // What has not been broadcast yet can't be replayed.
            if (timestamp > DateTimeOffset.UtcNow.ToUnixTimeSeconds())
            {
                response.StatusCode = 404;
                return;
            }
            byte[] paquet = Enumerable.Repeat((byte)0xFF, 188).ToArray();
            paquet[0] = 0x47;
            Encoding.ASCII.GetBytes("channel=" + chaine + "&timestamp=" + timestamp).CopyTo(paquet, 1);
            byte[] corps = Enumerable.Repeat(paquet, 50).SelectMany(p => p).ToArray();
            // Paced like a live stream, so that a download can be followed in "Statut".
            Thread.Sleep(100);
            response.ContentType = "video/mp2t";
            if (timestamp / 10 % 2 == 0)
                response.ContentLength64 = corps.Length;
            else
                response.SendChunked = true;
            response.OutputStream.Write(corps, 0, corps.Length);
        }
    }
}
