/*
 * Checks static helpers against small fixed inputs, with the stub engine's tables and statics
 * (Resources, Application.platform) set by hand. The download test answers its own request from a
 * one-shot loopback server, so the enumerator can be seen yielding before the reply and finishing
 * after it.
 */
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

public class HelperTests
{
    [Fact]
    public void ArrayListHelperFindsPatternsAndPacksAndUnpacks()
    {
        ArrayList list = new ArrayList { 1, 2, 1, 3 };

        Assert.True(ArrayListHelper.ArrayHasPattern(list, new ArrayList { 2, 1 }));
        Assert.True(ArrayListHelper.ArrayHasPattern(list, new ArrayList { 1, 3 }));
        Assert.False(ArrayListHelper.ArrayHasPattern(list, new ArrayList { 1, 4 }));
        // A pattern must appear as a consecutive run in order: 3 is never followed by 1 in 1, 2,
        // 1, 3.
        Assert.False(ArrayListHelper.ArrayHasPattern(list, new ArrayList { 3, 1 }));
        Assert.Equal("1,2,1,3", ArrayListHelper.Pack(list, ","));
        Assert.Equal(new ArrayList { "1", "2" }, ArrayListHelper.Unpack("1,2", ','));
        // An empty string unpacks to an empty list, not to a list holding one empty item.
        Assert.Empty(ArrayListHelper.Unpack(string.Empty, ','));
    }

    [Fact]
    public void CombineTexturesKeepsTheBaseColorWithTheMaskAlpha()
    {
        Texture2D baseTexture = new Texture2D(2, 1, TextureFormat.RGBA32, false);
        baseTexture.SetPixels(new[] { new Color(0.2f, 0.4f, 0.6f, 1), new Color(0.2f, 0.4f, 0.6f, 1) });
        Texture2D mask = new Texture2D(2, 1, TextureFormat.RGBA32, false);
        mask.SetPixels(new[] { new Color(1, 0, 0, 0), new Color(1, 0, 0, 0.5f) });

        Color[] result = TextureManipulation.CombineTextures(baseTexture, mask).GetPixels();

        // Each pixel keeps the base's colour and takes the mask's alpha; the mask's red plays no
        // part.
        Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 0), result[0]);
        Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 0.5f), result[1]);
    }

    [Fact]
    public void TextBlockIsAStyledCopyOfTheFontPrefab()
    {
        GameObject prefab = new GameObject("Main");
        prefab.AddComponent<GUIText>();
        // The block below, asked for Main at FONT_SIZE16 with 2, is loaded from this path.
        Resources.Import("Fonts/Main@16@2", prefab);
        Color red = new Color(1, 0, 0, 1);

        GameObject block = Fonts.GETTEXTBLOCK("Main", red, Fonts.ANCHOR_UPPERLEFT, Fonts.JUSTIFY_RIGHT, Fonts.FONT_SIZE16, 2);

        GUIText text = block.GetComponent<GUIText>();
        Assert.NotSame(prefab, block);
        Assert.Equal(new Vector3(0.5f, 0.5f, 0), block.transform.position);
        Assert.Equal(TextAnchor.UpperLeft, text.anchor);
        Assert.Equal(TextAlignment.Right, text.alignment);
        Assert.Equal(red, text.material.color);
        GameObject copy = ResourceLoader.GETOBJECT("Fonts/Main@16@2");
        Assert.NotSame(prefab, copy);
        Assert.NotNull(copy.GetComponent<GUIText>());
    }

    [Fact]
    public void WebViewIsMadeUnderTheParentWithItsScripts()
    {
        GameObject page = new GameObject("Page");
        LanvaZa.WebViewFactory factory = new GameObject("Factory").AddComponent<LanvaZa.WebViewFactory>();
        factory.transform.parent = page.transform;

        Application.platform = RuntimePlatform.LinuxPlayer;
        WebViewObject linux = factory.CreateWebViewObject();
        Application.platform = RuntimePlatform.IPhonePlayer;
        WebViewObject iPhone = factory.CreateWebViewObject();
        // The platform is static, so it is put back to the stub's default for other tests.
        Application.platform = RuntimePlatform.LinuxPlayer;

        Assert.Equal("WebViewObject", linux.gameObject.name);
        Assert.Same(page.transform, linux.transform.parent);
        Assert.NotNull(linux.callback);
        Assert.Single(linux.scripts);
        Assert.Contains("Unity.call('clicked')", linux.scripts[0]);
        Assert.Equal(2, iPhone.scripts.Count);
        Assert.Contains("window.Unity = {", iPhone.scripts[0]);
        // The iPhone view gets a script defining window.Unity first, then the same click script as
        // Linux.
        Assert.Equal(linux.scripts[0], iPhone.scripts[1]);
    }

    [Fact]
    public void LoadWaitAndCallYieldsUntilTheDownloadEnds()
    {
        // Port 0 lets the system pick a free port, which is read back from the listener's
        // endpoint.
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/";
        WWW www = new WWW(url);
        WWW handed = null;
        IEnumerator wait = www.LoadWaitAndCall(url, new WWWForm(), delegate (WWW aWww) { handed = aWww; });

        // The first step yields while the request waits unanswered, and the callback has not run
        // yet.
        Assert.True(wait.MoveNext());
        Assert.Null(handed);
        using (TcpClient client = server.AcceptTcpClient())
        {
            NetworkStream stream = client.GetStream();
            // The request is read before the reply is written, and disposing the client closes the
            // connection.
            stream.Read(new byte[4096], 0, 4096);
            byte[] response = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
            stream.Write(response, 0, response.Length);
        }
        // Steps the enumerator until it finishes, sleeping 10 ms between steps while the fetch
        // completes.
        while (wait.MoveNext())
            Thread.Sleep(10);
        server.Stop();

        // The callback gets the very WWW the helper was called on.
        Assert.Same(www, handed);
    }
}
