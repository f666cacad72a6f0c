/*
 * Checks image edits done through the server (resize, rotate, brightness), the local brightness,
 * contrast and colour arithmetic, the corrector form's linked width and height, and the browser
 * form's order of pictures. The helpers upload generated PNG or text files, create albums,
 * download versions and build a ListView whose items carry members in Tag, as the forms expect.
 * The private form handlers are called by reflection, so the forms need not run their own message
 * loops. The xUnit collection runs these tests one after another with the other class in it,
 * because they write the static BaseClientForm.CurrentClientLogic.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Common.CBO;
using MyRepositoryClient.Forms;
using MyRepositoryClient.Logic;
using MyRepositoryNetwork;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The server's image edits, the corrector's size arithmetic and the browser's order.
    /// </summary>
    [Collection("BaseClientForm")]
    public class ImageTests
    {
        /// <summary>
        /// Flags for finding the forms' private instance event handlers by reflection.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // A picture of the given size and colour with a black top-left pixel, or a text file.
        private static AlbumMember Upload(Session session, ClientLogic logic, uint albumId, string name, int width, int height, Color color)
        {
            string file = session.Folder + name;
            // Names ending in .txt get a text file, and the size and colour arguments are then
            // ignored.
            if (name.EndsWith(".txt"))
                File.WriteAllText(file, "notes");
            else
                using (Bitmap bitmap = new Bitmap(width, height))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                        graphics.Clear(color);
                    // The black pixel marks the top-left corner, so a rotation can be checked by
                    // where it ends up.
                    bitmap.SetPixel(0, 0, Color.Black);
                    // PNG is lossless, so the exact marker pixel and fill colour survive the
                    // upload.
                    bitmap.Save(file, ImageFormat.Png);
                }
            // The create-member command uploads the file as a new member, which starts at version
            // 1.
            return logic.InsertAlbumMember(MptCommandsEnum.C023_CreateAlbumMember, new AlbumMember { AlbumId = albumId, Name = name }, file, null, null);
        }

        private static uint NewAlbum(ClientLogic logic)
        {
            // The category is inserted first so that its id can be set on the album, so each call
            // makes a new category and a new album.
            return logic.InsertAlbum(new AlbumItem("A") { CategoryId = logic.InsertCategory(new CategoryItem("C")) });
        }

        private static Bitmap Retrieve(ClientLogic logic, AlbumMember member)
        {
            // Downloads the file of the member's current version and loads it as a bitmap, which
            // the caller disposes.
            return (Bitmap)Media.LoadImage(logic.RetreiveAlbumMemberFile(member, member.CurrentVersionNumber, null, true));
        }

        private static ListView List(params AlbumMember[] members)
        {
            ListView list = new ListView();
            foreach (AlbumMember member in members)
                list.Items.Add(new ListViewItem(member.Name) { Tag = member });
            // Reading Handle makes the native list control exist before the first item is
            // selected.
            IntPtr handle = list.Handle;
            list.Items[0].Selected = true;
            return list;
        }

        [Fact]
        public void ResizeMakesANewVersionOfTheGivenSize()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect();
                AlbumMember member = Upload(session, logic, NewAlbum(logic), "a.png", 800, 600, Color.Blue);

                // A resize stores a new version, so the result is at version 2 instead of changing
                // version 1.
                AlbumMember resized = logic.ResizeImage(member, new Size(400, 300));

                Assert.Equal(2, resized.CurrentVersionNumber);
                Assert.Equal(new Size(400, 300), logic.RetreiveFileDetailInfo(resized).ImageSize);
                using (Bitmap file = Retrieve(logic, resized))
                    Assert.Equal(new Size(400, 300), file.Size);
                // The thumbnail keeps the 4:3 shape within a width of 128: 128 / 400 = 0.32, and
                // 300 × 0.32 = 96.
                using (Image thumb = logic.RetreiveThumb(resized, 2, "Thumb"))
                    Assert.Equal(new Size(128, 96), thumb.Size);
            }
        }

        [Fact]
        public void RotateBy90DegreesTurnsThePictureClockwise()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect();
                AlbumMember member = Upload(session, logic, NewAlbum(logic), "a.png", 80, 60, Color.Blue);

                AlbumMember rotated = logic.RotateFlipImage(member, RotateFlipType.Rotate90FlipNone);

                using (Bitmap file = Retrieve(logic, rotated))
                {
                    // A clockwise quarter turn swaps the sides, so 80×60 becomes 60×80.
                    Assert.Equal(new Size(60, 80), file.Size);
                    // The top-left marker moves to the top-right corner, and x = 59 is the last
                    // column of the new width of 60.
                    Assert.Equal(Color.Black.ToArgb(), file.GetPixel(59, 0).ToArgb());
                }
            }
        }

        [Fact]
        public void BrightnessAtTheSlidersScaleLightensThePicture()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect();
                AlbumMember member = Upload(session, logic, NewAlbum(logic), "a.png", 40, 30, Color.FromArgb(0, 0, 200));

                // Brightness slider at 6, contrast and colour at their defaults (20 and 0).
                AlbumMember brighter = logic.ColorEffectOverImage(member, 6 * 0.05f, 20 * 0.05f, 0 * 0.015f);

                using (Bitmap file = Retrieve(logic, brighter))
                {
                    // With contrast at 1.0 and colour at 0 left neutral, a brightness of 0.3 adds
                    // about 0.3 × 255 ≈ 76 to each channel: red goes from 0 to about 76, and blue
                    // goes from 200 past 255 and is clipped.
                    Color pixel = file.GetPixel(20, 15);
                    Assert.InRange(pixel.R, 74, 78);
                    Assert.InRange(pixel.B, 254, 255);
                }
            }
        }

        [Fact]
        public void SlidersAtTheirDefaultsLeaveThePictureAndTheirEndsStayInRange()
        {
            using (Bitmap source = new Bitmap(4, 4))
            {
                using (Graphics graphics = Graphics.FromImage(source))
                    graphics.Clear(Color.FromArgb(100, 150, 50));
                // Brightness 0, contrast 1 and colour 0 are the neutral values, so the pixel must
                // come back unchanged.
                using (Bitmap same = (Bitmap)Media.ChangeBrightnessContrastColor(source, 0, 1, 0))
                    Assert.Equal(Color.FromArgb(100, 150, 50).ToArgb(), same.GetPixel(2, 2).ToArgb());
                // Least colour is nearly grey; most contrast spreads the channels.
                using (Bitmap grey = (Bitmap)Media.ChangeBrightnessContrastColor(source, 0, 1, -20 * 0.015f))
                    Assert.InRange(grey.GetPixel(2, 2).G - grey.GetPixel(2, 2).B, 0, 20);
                // A contrast of 1.5 pushes the channels away from the middle: green must rise
                // above 150 and blue must fall below 50.
                using (Bitmap contrast = (Bitmap)Media.ChangeBrightnessContrastColor(source, 0, 30 * 0.05f, 0))
                    Assert.True(contrast.GetPixel(2, 2).G > 150 && contrast.GetPixel(2, 2).B < 50);
            }
        }

        [Fact]
        public void CorrectorKeepsTheAspectRatioInPixelsAndOnePercentForBoth()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect();
                BaseClientForm.CurrentClientLogic = logic;
                ListView list = List(Upload(session, logic, NewAlbum(logic), "a.png", 800, 600, Color.Blue));
                using (ImageCorrectorForm form = new ImageCorrectorForm(list.SelectedItems))
                {
                    // The Load handler is invoked directly because the form is never shown; it
                    // fills the size fields from the selected 800×600 picture.
                    form.GetType().GetMethod("ImageCorrectorForm_Load", Private).Invoke(form, new object[] { form, EventArgs.Empty });
                    NumericUpDown width = Session.Field<NumericUpDown>(form, "numWidth");
                    NumericUpDown height = Session.Field<NumericUpDown>(form, "numHeight");
                    Assert.Equal(600, height.Value);
                    // In pixels the ratio holds: 500 × 600 / 800 = 375.
                    width.Value = 500;
                    Assert.Equal(375, height.Value);
                    // 300 * (800 / 600) in decimals is 399.99...; it must give 400, not 399.
                    height.Value = 300;
                    Assert.Equal(400, width.Value);

                    // In percentage mode both fields switch to 100 and stay equal, so a height of
                    // 50 brings the width to 50.
                    Session.Field<RadioButton>(form, "rdPercentage").Checked = true;
                    Assert.Equal(100, width.Value);
                    height.Value = 50;
                    Assert.Equal(50, width.Value);
                }
            }
        }

        [Fact]
        public void BrowserSkipsOtherFilesStopsAtTheEndsAndTheSlideShowWraps()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect();
                BaseClientForm.CurrentClientLogic = logic;
                uint albumId = NewAlbum(logic);
                // The text member sits between the two pictures, so moving right from 1.png must
                // skip it.
                AlbumMember first = Upload(session, logic, albumId, "1.png", 20, 20, Color.Red);
                AlbumMember text = Upload(session, logic, albumId, "n.txt", 0, 0, Color.Empty);
                AlbumMember last = Upload(session, logic, albumId, "2.png", 20, 20, Color.Green);
                using (BrowserForm form = new BrowserForm(List(first, text, last)))
                {
                    MethodInfo keyDown = form.GetType().GetMethod("BrowserForm_KeyDown", Private);
                    // Each press calls the private key handler and returns the name of the member
                    // the form now shows.
                    Func<Keys, string> press = key => { keyDown.Invoke(form, new object[] { form, new KeyEventArgs(key) }); return Session.Field<AlbumMember>(form, "currentAM").Name; };

                    Assert.Equal("2.png", press(Keys.Right));
                    // Right at the last picture stays there, and Left at the first stays there, so
                    // browsing by keys does not wrap.
                    Assert.Equal("2.png", press(Keys.Right));
                    Assert.Equal("1.png", press(Keys.Left));
                    Assert.Equal("1.png", press(Keys.Left));
                    Assert.Equal("2.png", press(Keys.End));
                    Assert.Equal("1.png", press(Keys.Home));

                    // From the last picture, a single slideshow tick must wrap around to the first
                    // one, which is compared by id.
                    press(Keys.End);
                    form.GetType().GetMethod("timerForSlideShow_Tick", Private).Invoke(form, new object[] { form, EventArgs.Empty });
                    Assert.Equal(first.Id, Session.Field<AlbumMember>(form, "currentAM").Id);
                }
            }
        }

        [Fact]
        public void CorrectorOfAPhotoWithoutThumbnailsShowsThePlaceholder()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect();
                BaseClientForm.CurrentClientLogic = logic;
                // Text under a picture's name: the server keeps no thumbnails and no size for it.
                File.WriteAllText(session.Folder + "a.png", "notes");
                ListView list = List(logic.InsertAlbumMember(MptCommandsEnum.C023_CreateAlbumMember, new AlbumMember { AlbumId = NewAlbum(logic), Name = "a.png" }, session.Folder + "a.png", null, null));
                using (ImageCorrectorForm form = new ImageCorrectorForm(list.SelectedItems))
                {
                    form.GetType().GetMethod("ImageCorrectorForm_Load", Private).Invoke(form, new object[] { form, EventArgs.Empty });
                    // The preview still gets an image, the placeholder, although the server holds
                    // no thumbnail for this member.
                    Assert.NotNull(Session.Field<PictureBox>(form, "pictureBoxPreview").Image);
                }
            }
        }

        [Fact]
        public void BrowserWithNoPictureAndNothingSelectedIgnoresKeysAndTheSlideShow()
        {
            using (Session session = new Session())
            {
                ClientLogic logic = session.Connect();
                BaseClientForm.CurrentClientLogic = logic;
                ListView list = new ListView();
                // The list's only item is a text file and no item is selected, unlike the lists
                // made by the List helper.
                list.Items.Add(new ListViewItem("n.txt") { Tag = Upload(session, logic, NewAlbum(logic), "n.txt", 0, 0, Color.Empty) });
                // The two shared settings are saved here and restored in the finally block,
                // because the test changes them.
                object disabled = Session.Settings["SetSlideShowFormDisabled"];
                object type = Session.Settings["SlideShowType"];
                try
                {
                    Session.Settings["SetSlideShowFormDisabled"] = true;
                    Session.Settings["SlideShowType"] = 1;
                    using (BrowserForm form = new BrowserForm(list))
                    {
                        MethodInfo keyDown = form.GetType().GetMethod("BrowserForm_KeyDown", Private);
                        // Home, End, Ctrl+C and F11 must each do nothing and throw nothing when
                        // there is no picture.
                        foreach (Keys key in new[] { Keys.Home, Keys.End, Keys.C | Keys.Control, Keys.F11 })
                            keyDown.Invoke(form, new object[] { form, new KeyEventArgs(key) });
                        form.GetType().GetMethod("timerForSlideShow_Tick", Private).Invoke(form, new object[] { form, EventArgs.Empty });
                        Assert.Equal(0, Session.Answer(() => keyDown.Invoke(form, new object[] { form, new KeyEventArgs(Keys.Delete) })));
                        // With no picture to show, the form's current member stays null through
                        // all of the keys and the tick.
                        Assert.Null(Session.Field<AlbumMember>(form, "currentAM"));
                    }
                }
                finally
                {
                    Session.Settings["SetSlideShowFormDisabled"] = disabled;
                    Session.Settings["SlideShowType"] = type;
                }
            }
        }
    }
}
