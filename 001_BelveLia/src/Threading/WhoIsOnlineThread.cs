/*
 * Polls who is online in the current user's lobby on an interval chosen by the user's plan. Each
 * successful response rebuilds two panels: a flat list of user rows, and a grouping of users by
 * game server, with a header row for each server. The controls are created inside the loop and
 * handed to the UI thread through BeginInvoke, which swaps them into the panels. The previous
 * per-server grouping is kept in OnlinePlayers and compared with the new one for the user's own
 * server to raise join and leave notifications. Errors are logged, and the loop sleeps and tries
 * again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Forms.Components;
using BelveLia.WebAPI;

namespace BelveLia.Threading
{
    public class WhoIsOnlineThread : BaseThread
    {
        private AppPreferences ApplicationPreferences { get; set; }
        private TabButton ActiveTab { get; set; }
        private DoubleBufferedPanel PnlUsers { get; set; }
        private DoubleBufferedPanel PnlRow { get; set; }
        private BelveLiaPrivateUser BelveLiaCurrentUser { get; set; }

        /// <summary>
        /// Holds the last successful poll's grouping, keyed by server id as a decimal string. It is
        /// empty before the first poll, so that poll raises no notifications.
        /// </summary>
        public Dictionary<string, List<BelveLiaPublicUser>> OnlinePlayers { get; set; } = new Dictionary<string, List<BelveLiaPublicUser>>();

        private int SecondsToRefresh = 5;

        /// <summary>
        /// The user's Plan is read here and Lobby on every poll, so the user must not be null. The
        /// panels are stored and refilled by every later poll.
        /// </summary>
        public WhoIsOnlineThread(AppPreferences prefs, BelveLiaPrivateUser user, TabButton activeTab, ref DoubleBufferedPanel pnlUsers, ref DoubleBufferedPanel pnlRow)
        {
            ApplicationPreferences = prefs;
            ActiveTab = activeTab;
            PnlUsers = pnlUsers;
            PnlRow = pnlRow;
            BelveLiaCurrentUser = user;

            // Refresh interval by plan: Legendary waits 2 s, Supporter waits 1 s,
            // and everything else waits 5 s.
            if (BelveLiaCurrentUser.Plan == BelveLiaPlanEnum.Free)
            {
                SecondsToRefresh = 5;
            }
            else if (BelveLiaCurrentUser.Plan == BelveLiaPlanEnum.Legendary)
            {
                SecondsToRefresh = 2;
            }
            else if (BelveLiaCurrentUser.Plan == BelveLiaPlanEnum.Supporter)
            {
                SecondsToRefresh = 1;
            }
        }

        protected override void ThreadContinousLoop()
        {
            while (!ThreadCancellationTokenSource.Token.IsCancellationRequested)
            {
                try
                {
                    // Lobby is read again on each pass, so a lobby replaced on the same user
                    // object is used from the next poll. A null Lobby throws, and the catch below
                    // logs it.
                    var response = BelveLiaWebApi.WhoIsOnline(ApplicationPreferences, BelveLiaCurrentUser.Lobby.LobbyUid);

                    // Cancellation is checked again after the request returns, so a stopped thread
                    // does not queue UI updates.
                    if (response != null && response.IsSuccess && !ThreadCancellationTokenSource.Token.IsCancellationRequested)
                    {
                        if (!ThreadCancellationTokenSource.Token.IsCancellationRequested)
                        {
                            ActiveTab.BeginInvoke(new Action(() =>
                            {
                                ActiveTab.UserCount = response.Users.Count;
                                // The translated text is used as a format string with the user
                                // count as its argument.
                                ActiveTab.Details = string.Format(Commun.Translate.Translator.GetTranslation("vpBelveLia.NumberOfOnlinePlayers", ApplicationPreferences.Language), response.Users.Count);
                            }));

                            Dictionary<int, List<BelveLiaPublicUser>> onlinePlayersByServer = new Dictionary<int, List<BelveLiaPublicUser>>();
                            Dictionary<int, ServerLocationInfo> serverLocationInfo = new Dictionary<int, ServerLocationInfo>();

                            List<UserRow> userRows = new List<UserRow>();

                            // Rows dock to the top, and WinForms lays out the last-added Top
                            // control first. The descending sort therefore makes the list read
                            // ascending from the top.
                            foreach (BelveLiaPublicUser whoIsOnLobbyUser in response.Users.OrderByDescending(x => x.Username))
                            {
                                UserRow userRow = new UserRow(ApplicationPreferences)
                                {
                                    RowImage = Utils.ImageUtils.GetAvatarByAccountType(whoIsOnLobbyUser),
                                    RowUsername = whoIsOnLobbyUser.Username,
                                    RowActivity = whoIsOnLobbyUser.GameState.GetUserGameState(ApplicationPreferences.Language),
                                    RowReady = whoIsOnLobbyUser.Ready,
                                    TextColor = Utils.ColorUtils.GetColorByPlan(whoIsOnLobbyUser.Plan),
                                    Dock = DockStyle.Top
                                };

                                userRows.Add(userRow);

                                // Users without a ServerId still get a row in the user list but
                                // are left out of the server grouping.
                                if (whoIsOnLobbyUser.ServerId != null)
                                {
                                    if (!onlinePlayersByServer.ContainsKey(whoIsOnLobbyUser.ServerId.Value))
                                        onlinePlayersByServer.Add(whoIsOnLobbyUser.ServerId.Value, new List<BelveLiaPublicUser>());
                                    onlinePlayersByServer[whoIsOnLobbyUser.ServerId.Value].Add(whoIsOnLobbyUser);

                                    // The location comes from the first user seen on each server.
                                    // Location fields on later users of the same server are
                                    // ignored.
                                    if (!serverLocationInfo.ContainsKey(whoIsOnLobbyUser.ServerId.Value))
                                        serverLocationInfo.Add(whoIsOnLobbyUser.ServerId.Value, new ServerLocationInfo
                                        {
                                            ContinentName = whoIsOnLobbyUser.ServerContinentName,
                                            ContinentCode = whoIsOnLobbyUser.ServerContinentCode,
                                            CountryName = whoIsOnLobbyUser.ServerCountryName,
                                            RegionName = whoIsOnLobbyUser.ServerRegionName,
                                            City = whoIsOnLobbyUser.ServerCity
                                        });
                                }
                            }

                            PnlUsers.BeginInvoke(new Action(() =>
                            {
                                // The scroll offset is saved before the rows are replaced. It is
                                // then restored, clamped to the new Maximum: an offset of 300 with
                                // a new Maximum of 120 becomes 120.
                                int userScroll = PnlUsers.VerticalScroll.Value;
                                // Disposing each old row also takes it off the panel and frees
                                // its window handles.
                                while (PnlUsers.Controls.Count > 0)
                                    PnlUsers.Controls[0].Dispose();
                                PnlUsers.Controls.AddRange(userRows.ToArray());
                                PnlUsers.VerticalScroll.Value = userScroll > PnlUsers.VerticalScroll.Maximum ? PnlUsers.VerticalScroll.Maximum : userScroll;
                                // Layout is forced once after the whole batch of rows has been
                                // swapped in.
                                PnlUsers.PerformLayout();
                            }));

                            // Against the last view of the game server the user is on: each
                            // other user now there and not before joined it, each one gone left it.
                            BelveLiaPublicUser me = response.Users.FirstOrDefault(x => x.PublicId == BelveLiaCurrentUser.PublicId);
                            List<BelveLiaPublicUser> before;
                            // Notifications fire only when the user is on a server that was also
                            // in the previous snapshot. Arriving on a server that was not there
                            // before raises none.
                            if (me?.ServerId != null && OnlinePlayers.TryGetValue(me.ServerId.Value.ToString(), out before))
                            {
                                // This lookup always finds the key: me came from this response
                                // with a ServerId, so the loop above filed it under that id.
                                List<BelveLiaPublicUser> now = onlinePlayersByServer[me.ServerId.Value];
                                // Example: before holds {me, A, B} and now holds {me, B, C}. C is
                                // reported as joined and A as left.
                                foreach (var joined in now.Where(x => x.PublicId != me.PublicId && before.All(b => b.PublicId != x.PublicId)))
                                    Notification.UserJoinedYourServer(ApplicationPreferences.Language, joined.Username);
                                foreach (var left in before.Where(x => x.PublicId != me.PublicId && now.All(n => n.PublicId != x.PublicId)))
                                    Notification.UserLeftYourServer(ApplicationPreferences.Language, left.Username);
                            }
                            // The snapshot is replaced only after the comparison, so the next poll
                            // compares against this one.
                            OnlinePlayers = onlinePlayersByServer.ToDictionary(x => x.Key.ToString(), x => x.Value);

                            // Servers are sorted by player count, ascending. With the same
                            // last-added-on-top docking, the fullest servers appear first. Within
                            // each server the header is added after its user row, so it shows
                            // above that row.
                            var ordered = onlinePlayersByServer.OrderBy(x => x.Value.Count).ToDictionary(x => x.Key, x => x.Value);
                            List<Control> serverRows = new List<Control>();
                            foreach (int serverId in ordered.Keys)
                            {
                                ServerLocationInfo location = serverLocationInfo[serverId];
                                // Example: ContinentCode "EU" and id 42 give "EU-000042". Ids
                                // longer than six digits are not cut.
                                string server = $"{location.ContinentCode}-{serverId.ToString().PadLeft(6, '0')}";
                                var playersOnServer = ordered[serverId];

                                Color serverColor = Color.Transparent;

                                // Six or more players gives green, exactly five orange-red and
                                // exactly four blue-violet. Fewer than four keeps the header
                                // transparent.
                                if (playersOnServer.Count >= 6)
                                    serverColor = Color.Green;
                                else if (playersOnServer.Count == 5)
                                    serverColor = Color.OrangeRed;
                                else if (playersOnServer.Count == 4)
                                    serverColor = Color.BlueViolet;

                                TableRow trUser = new TableRow()
                                {
                                    RowColor = Color.Transparent,
                                    Dock = DockStyle.Top
                                };
                                foreach (var player in playersOnServer)
                                {
                                    TableRowUser userRow = new TableRowUser()
                                    {
                                        RowImage = Utils.ImageUtils.GetAvatarByAccountType(player),
                                        RowUsername = player.Username,
                                        RowPlaystylePreference = player.PlaystylePreference.GetUserPlaystylePreference(ApplicationPreferences.Language),
                                        RowColor = Color.Transparent,
                                        TextColor = Utils.ColorUtils.GetColorByPlan(player.Plan)
                                    };
                                    // PnlRow.Size is read here on the loop thread and used to lay
                                    // out each user inside the row.
                                    trUser.AddUser(userRow, PnlRow.Size);
                                }

                                serverRows.Add(trUser);

                                TableRowServer trServer = new TableRowServer()
                                {
                                    RowText = $"{server} ({playersOnServer.Count} players) {location.ContinentName} - {location.CountryName} - {location.RegionName} - {location.City}",
                                    RowColor = serverColor,
                                    Dock = DockStyle.Top
                                };
                                serverRows.Add(trServer);
                            }

                            PnlRow.BeginInvoke(new Action(() =>
                            {
                                int rowScroll = PnlRow.VerticalScroll.Value;
                                // The server rows are replaced in the same way as the user list:
                                // the old rows are disposed, the new ones added, and the scroll
                                // offset restored with clamping.
                                while (PnlRow.Controls.Count > 0)
                                    PnlRow.Controls[0].Dispose();
                                PnlRow.Controls.AddRange(serverRows.ToArray());
                                PnlRow.VerticalScroll.Value = rowScroll > PnlRow.VerticalScroll.Maximum ? PnlRow.VerticalScroll.Maximum : rowScroll;
                                PnlRow.PerformLayout();
                            }));
                        }
                    }
                }
                catch (Exception e)
                {
                    Common.Logger.Instance.Warn($"Who is Online Thread error = {e.Message}");
                }

                // Requests are spaced by the plan interval plus the time each poll takes, whether
                // the poll succeeded or not.
                Thread.Sleep(SecondsToRefresh * 1000);
            }
        }
    }
}
