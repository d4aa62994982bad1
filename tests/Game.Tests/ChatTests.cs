/*
 * Tests the chat. A local server holds Chat1.txt with the lines "Bob:" and "Hello", and ChatRead
 * downloads it to Pmaore1/Chat1.txt under the folder Host.New returns. PlayerPos1 shows that text,
 * and AddText posts the input under INICIO.MiPlayerON.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChatTests
{
    static string chat;

    static ChatRead Chat()
    {
        string dir = Host.New("Chat");
        SyncTests.Put(Host.Serve(), "EAW2Chat/Chat1.txt", "Bob:", "Hello");
        chat = Path.Combine(dir, "Pmaore1", "Chat1.txt");
        Directory.CreateDirectory(Path.GetDirectoryName(chat)); // left by the town's LecturaInicial
        INICIO.MiPlayerON = "Ana";
        var reader = Host.Make<ChatRead>();
        reader.Nuevotext = Host.Obj("Input", true, typeof(InputField));
        reader.yextoup = Host.Obj("Sent", true, typeof(TextMesh));
        return reader;
    }

    static PlayerPos1 Box()
    {
        var box = Host.Make<PlayerPos1>();
        box.playtext = Host.Obj("ChatText", true, typeof(Text));
        box.Nuevotext = Host.Obj("Line", true, typeof(Text));
        return box;
    }

    [Fact]
    public void ChatIsDownloadedShownAndPostedWithThePlayersName()
    {
        ChatRead reader = Chat();
        PlayerPos1 box = Box();
        // The download doesn't follow frames, so the test waits for the file before a frame lets
        // PlayerPos1 show it.
        Assert.True(Host.Until(() => File.Exists(chat)));
        Engine.Frame();
        Assert.Equal("Bob:\nHello\n", File.ReadAllText(chat));
        Assert.Equal("Bob:\nHello\n", Host.Text(box.playtext));

        InputField input = reader.Nuevotext.GetComponent<InputField>();
        input.text = "Hi";
        reader.AddText();
        Engine.Frame();
        // Posting "Hi" as Ana appends "\n\nAna:\nHi" to text that already ends in a newline. The
        // input is then cleared, the label reads OK and ChatSube is set.
        Assert.Equal("Bob:\nHello\n\n\nAna:\nHi", File.ReadAllText(chat));
        Assert.Equal(File.ReadAllText(chat), Host.Text(box.playtext));
        Assert.Equal(("", "OK", true), (input.text, reader.yextoup.GetComponent<TextMesh>().text, INICIO.ChatSube));
    }

    [Fact]
    public void EmptyInputPostsNothingAndAPendingPostHoldsTheDownload()
    {
        ChatRead reader = Chat();
        reader.AddText();
        Assert.False(INICIO.ChatSube || File.Exists(chat));
        Assert.Equal("", reader.yextoup.GetComponent<TextMesh>().text);

        // While ChatSube marks a pending post, a second of frames starts no download and www stays
        // null. Clearing it lets the file arrive.
        INICIO.ChatSube = true;
        Engine.Run(1);
        Assert.Null(reader.www);
        INICIO.ChatSube = false;
        Assert.True(Host.Until(() => File.Exists(chat)));

        PlayerPos1 box = Box();
        box.Nuevotext.GetComponent<Text>().text = "Hey";
        box.AddText();
        Engine.Frame();
        // PlayerPos1.AddText adds "\nHey" after the shown text's final newline.
        Assert.Equal("Bob:\nHello\n\nHey", Host.Text(box.playtext));
    }
}
