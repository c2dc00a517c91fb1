using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Commun.Translate;
using BelveLia.Forms.Components;
using BelveLia.View.Partial;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BelveLia.Tests
{
    /// <summary>
    /// This class shares the one ServiceFixture with the other classes of the "service" collection.
    /// xUnit runs those classes one after another, never in parallel, which matters because the
    /// service address lives in a process-wide environment variable.
    /// </summary>
    [Collection("service")]
    public class PrivateLobbyTests : WorkingFolder
    {
        private readonly ServiceFixture _service;

        public PrivateLobbyTests(ServiceFixture service)
        {
            _service = service;
        }

        /// <summary>
        /// A user on this plan who owns a private lobby, and its management view on a window.
        /// </summary>
        private (BelveLiaPrivateUser user, vpPrivateServerManage view, Form host) Manage(BelveLiaPlanEnum plan)
        {
            // A fresh user per call, so plans and lobbies set here never reach another test.
            var user = _service.NewUser("Owner");
            // The service's record and the local user object are set separately. The server checks
            // its own copy, while the view is built from the local one.
            _service.Server.SetPlan(user.UserUid, plan);
            user.Plan = plan;
            // The service makes the lobby, so its name and hash are ones the service will later
            // accept.
            user.PrivateLobby = BelveLiaWebApi.CreatePrivateLobby(_service.Prefs, new BaseRequest { UserUid = user.UserUid }).PrivateLobby;
            var view = new vpPrivateServerManage(_service.Prefs, user);
            var host = new Form { ClientSize = view.Size };
            host.Controls.Add(view);
            // The host must be shown, because a control's Visible reads false while its parent
            // window is hidden. Without this, every Visible assertion below would read false.
            host.Show();
            return (user, view, host);
        }

        [Fact]
        public void CreatingTheLobbyTurnsTheTabIntoItsManagement()
        {
            var user = _service.NewUser("Founder");
            _service.Server.SetPlan(user.UserUid, BelveLiaPlanEnum.Supporter);
            user.Plan = BelveLiaPlanEnum.Supporter;
            var window = new FrmBelveLia(_service.Prefs, user, new PersistentPrivateLobbies());
            window.Show();
            try
            {
                Control content = Ui.Find<Control>(window, "pnlContent");
                // Press rather than Click, since Click only finds Buttons by name. The target sits
                // two levels inside btnPrivate.
                Ui.Press(Ui.Find<Control>(window, "btnPrivate").Controls[0].Controls[0]);
                // Before the click, the content panel's first control is the view holding
                // btnCreate; afterwards that same slot must hold the management view.
                Ui.Click(content.Controls[0], "btnCreate");
                Assert.IsType<vpPrivateServerManage>(content.Controls[0]);
                Assert.Equal(user.PrivateLobby.Name, Ui.Find<Label>(content, "lblLobbyName").Text);
                Assert.Equal(user.PrivateLobby.PrivateHash, Ui.Find<TextBox>(content, "lblPrivateHashValue").Text);
            }
            finally
            {
                window.Close();
            }
        }

        [Fact]
        public void TheActionsAreGatedByPlan()
        {
            // Free gets none of the actions, Legendary gets rename and new code, and Supporter
            // gets the image as well. Each disabled group shows its notice label instead.
            foreach (var (plan, rename, image) in new[] { (BelveLiaPlanEnum.Free, false, false), (BelveLiaPlanEnum.Legendary, true, false), (BelveLiaPlanEnum.Supporter, true, true) })
            {
                var (_, view, host) = Manage(plan);
                Assert.Equal(rename, Ui.Find<Button>(view, "btnChangeLobbyName").Enabled);
                Assert.Equal(rename, Ui.Find<Button>(view, "btnNewInvitationCode").Enabled);
                Assert.Equal(!rename, Ui.Find<Label>(view, "lblLegendaryFeatures").Visible);
                Assert.Equal(image, Ui.Find<Button>(view, "btnChangeImage").Enabled);
                Assert.Equal(!image, Ui.Find<Label>(view, "lblImageFeatureReserved").Visible);
                // Closed before the next plan, since each round builds its own user, view and
                // window.
                host.Close();
            }
        }

        [Fact]
        public void RenameChecksTheNameThenShowsTheNewOne()
        {
            var (user, view, host) = Manage(BelveLiaPlanEnum.Legendary);
            var statuses = new List<string>();
            Ui.Drive(() => Ui.Click(view, "btnChangeLobbyName"), (typeof(FrmChangePrivateLobbyName), form =>
            {
                // Whitespace counts as empty, "Brig" is refused as too short, and the third name
                // is accepted. One status is kept per attempt, in this order.
                foreach (string name in new[] { "  ", "Brig", "The Black Pearl" })
                {
                    Ui.Find<PlaceholderTextbox>(form, "txtStringValue").Text = name;
                    Ui.Click(form, "btnContinue");
                    statuses.Add(Ui.Status(form));
                }
            }));
            Assert.Equal(new[]
            {
                Translator.GetTranslation("FrmChangePrivateLobbyName.Error.NameEmpty"),
                Translator.GetTranslation("FrmChangePrivateLobbyName.Error.NameTooShort"),
                string.Format(Translator.GetTranslation("FrmChangePrivateLobbyName.Success"), "The Black Pearl")
            }, statuses);
            Assert.Equal("The Black Pearl", Ui.Find<Label>(view, "lblLobbyName").Text);
            host.Close();
        }

        [Fact]
        public void ANewInvitationCodeShowsAndTheOldOneNoLongerJoins()
        {
            var (user, view, host) = Manage(BelveLiaPlanEnum.Legendary);
            // Kept before the click, because afterwards only the new code is shown.
            string old = user.PrivateLobby.PrivateHash;
            Ui.Click(view, "btnNewInvitationCode");
            string shown = Ui.Find<TextBox>(view, "lblPrivateHashValue").Text;
            Assert.NotEqual(old, shown);
            Assert.True(BelveLiaWebApi.GetPrivateLobbyUid(_service.Prefs, new GetPrivateLobbyUidRequest { PrivateHash = shown }).IsSuccess);
            // Once a new code exists, the old one must be refused.
            Assert.False(BelveLiaWebApi.GetPrivateLobbyUid(_service.Prefs, new GetPrivateLobbyUidRequest { PrivateHash = old }).IsSuccess);
            host.Close();
        }

        private string ImageFile(int width, int height)
        {
            // Named by size, so the three files never overwrite one another.
            string file = ConfigFile($"{width}x{height}.png");
            using (var image = new Bitmap(width, height))
                image.Save(file, ImageFormat.Png);
            return file;
        }

        [Fact]
        public void TheImageIsCheckedThenChanged()
        {
            var (user, view, host) = Manage(BelveLiaPlanEnum.Supporter);
            var statuses = new List<string>();
            Ui.Drive(() => Ui.Click(view, "btnChangeImage"), (typeof(FrmChangeLobbyImage), form =>
            {
                var dialog = (FrmChangeLobbyImage)form;
                // Continue with nothing chosen yet gives the first error.
                Ui.Click(form, "btnContinue");
                statuses.Add(Ui.Status(form));
                // 64x32 is not square, 600x600 is square but over the size limit, and 64x64
                // passes.
                foreach (string file in new[] { ImageFile(64, 32), ImageFile(600, 600), ImageFile(64, 64) })
                {
                    // ChooseImage takes the path directly, so no file dialog opens.
                    dialog.ChooseImage(file);
                    Ui.Click(form, "btnContinue");
                    statuses.Add(Ui.Status(form));
                }
            }));
            Assert.Equal(new[] { "Error.NoImage", "Error.NotSquare", "Error.SizeExceeded", "Success" }
                .Select(key => Translator.GetTranslation("FrmChangeLobbyImage." + key)), statuses);
            Assert.Equal(new Size(64, 64), Ui.Find<PictureBox>(view, "pctImageProfile").BackgroundImage.Size);
            // Both the view and the user object must carry the new logo.
            Assert.Equal(new Size(64, 64), user.PrivateLobby.Logo.Size);
            host.Close();
        }
    }
}
