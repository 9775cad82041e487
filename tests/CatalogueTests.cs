/*
 * Tests the catalogue of frmManger. Each test starts in a fresh working folder and opens the main
 * screen by clicking labelControl5. It then reads the titles panel back as sorted "Title:count"
 * strings, or the FilesToCopy list, or the dictionary that GetTitles builds from a hand-written
 * XML node list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using FreeFileManager;
using Xunit;

namespace Free_File_Manger.Tests
{
    public class CatalogueTests
    {
        // "Title:number of files" for each title shown on the Titles tab.
        static string[] Shown(frmManger form)
        {
            // The first Label found in a title's control tree is taken as its name and each
            // CheckBox as one file; sorting makes the result independent of the panel's order.
            return Ui.Get<FlowLayoutPanel>(form, "tbpnl_SiteFiles").Controls.OfType<ucTitles>()
                .Select(t => Ui.Controls(t).OfType<Label>().First().Text + ":" + Ui.Controls(t).OfType<CheckBox>().Count())
                .OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// The fields are set directly and the search handler is invoked without a sender; as the
        /// test below expects, an empty title searches by language alone and a null language by
        /// title alone.
        /// </summary>
        static string[] Search(frmManger form, string sTitle, string sLanguage)
        {
            Ui.Get<MRUEdit>(form, "mr_Titles").Text = sTitle;
            Ui.Get<ComboBoxEdit>(form, "cb_Languages").SelectedItem = sLanguage;
            Ui.Call(form, "bt_CustomSearch_Click", null, EventArgs.Empty);
            return Shown(form);
        }

        [Fact]
        public void ShowAllAndSearchByTitleLanguageOrBoth()
        {
            Ui.Desk();
            using (var form = Ui.Open())
            {
                // Clicking this label opens the main screen with the catalogue before Show All is
                // pressed.
                Ui.Call(form, "labelControl5_Click", null, EventArgs.Empty);
                Ui.Call(form, "btShowAll_Click", null, EventArgs.Empty);
                // Six files in all: three for The Sleepy Bear and one for each other title, the
                // same totals LoginShowsEveryTitle counts.
                Assert.Equal(new[] { "Counting Ducks:1", "Songs of the Sea:1", "The Little Red Hen:1", "The Sleepy Bear:3" },
                             Shown(form));
                // Lower-case "bear" still finds "The Sleepy Bear" and keeps all three of its
                // files.
                Assert.Equal(new[] { "The Sleepy Bear:3" }, Search(form, "bear", null));
                // Only the Spanish files are left, one from each of two titles, and titles with
                // none drop out.
                Assert.Equal(new[] { "Counting Ducks:1", "The Sleepy Bear:1" }, Search(form, "", "Spanish"));
                // Both filters apply together: of the bear's three files only the Spanish one
                // stays.
                Assert.Equal(new[] { "The Sleepy Bear:1" }, Search(form, "Bear", "Spanish"));
            }
        }

        [Fact]
        public void TickingAFileSelectsItForDownload()
        {
            Ui.Desk();
            using (var form = Ui.Open())
            {
                Ui.Call(form, "labelControl5_Click", null, EventArgs.Empty);
                var box = Ui.Controls(Ui.Get<FlowLayoutPanel>(form, "tbpnl_SiteFiles")).OfType<CheckBox>().First();
                // This is the form's own list object, so later ticks show up in it without
                // fetching it again.
                var selected = Ui.Get<List<cFile>>(form, "FilesToCopy");
                box.Checked = true;
                // Ticking adds exactly one cFile, named after an .ap4 file, and unticking takes it
                // out again.
                Assert.EndsWith(".ap4", Assert.Single(selected).SFileName);
                box.Checked = false;
                Assert.Empty(selected);
            }
        }

        [Fact]
        public void GetTitlesGroupsFilesByTitleAndSplitsLanguages()
        {
            Ui.Desk();
            var doc = new XmlDocument();
            // Two nodes share the title Ducks, the first carries HTML-escaped Body markup, an
            // Image and two comma-separated languages, and the Hen node has no Languages element
            // at all.
            doc.LoadXml("<nodes>"
                        + "<node><Title>Ducks</Title><Body>&lt;p&gt;Two &lt;b&gt;ducks&lt;/b&gt;&lt;/p&gt;</Body><Image>pic.png</Image>"
                        + "<Name>Ducks (en)</Name><FileLocation>files/ducks_en.ap4</FileLocation><Languages>English,Spanish</Languages></node>"
                        + "<node><Title>Ducks</Title><Name>Ducks (fr)</Name><FileLocation>files/ducks_fr.ap4</FileLocation><Languages>French</Languages></node>"
                        + "<node><Title>Hen</Title><Name>Hen</Name><FileLocation>files/hen.ap4</FileLocation></node>"
                        + "</nodes>");
            using (var form = new frmManger())
            {
                var titles = (Dictionary<string, cTitleDescription>)Ui.Call(form, "GetTitles", doc);
                Assert.Equal(new[] { "Ducks", "Hen" }, titles.Keys);
                var ducks = titles["Ducks"];
                // The Body's markup is stripped and only its text is kept.
                Assert.Equal("Two ducks", ducks.SDescription);
                Assert.Equal("pic.png", ducks.SImageLocation);
                // Files are grouped under their title in document order, and each name is the last
                // segment of its FileLocation.
                Assert.Equal(new[] { "ducks_en.ap4", "ducks_fr.ap4" }, ducks.LDownloadFiles.Select(f => f.SFileName));
                Assert.Equal(new[] { "English", "Spanish" }, ducks.LDownloadFiles[0].SLanguage);
                // The relative FileLocation is made absolute by prefixing the site's base address.
                Assert.Equal("http://www.audiosite.example/sites/audiosite.example/files/ducks_en.ap4",
                             ducks.LDownloadFiles[0].SFileLocation);
                // A node without Languages gives an empty list rather than null, since
                // Assert.Empty would fail on null.
                Assert.Empty(titles["Hen"].LDownloadFiles[0].SLanguage);
            }
        }
    }
}
