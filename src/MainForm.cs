/*
 * Event handlers of the main form that apply IRC client events to seven channel tabs, a
 * private-message tab and a shared info area. Each channel tab pairs a label naming the channel, a
 * user ListView and a chat box. Every channel-bound handler rebuilds the seven channel names from
 * the labels (lower-cased, '#' prepended if missing) and tests each one separately against the
 * event's channel, so a channel named on two labels updates both tabs. Joins request a NAMES
 * listing and restart RefreshUsersTimer, user-list events merge nicks into the matching ListView,
 * and parts and nick changes edit the lists in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using NAudio.Wave;
using BraneRen.IRC_Classes;
using System.Media;

namespace BraneRen
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Renames a user in all seven lists, whichever channel the nick change came from, because
        /// no label is consulted. Example: old "bob", new "rob": an item "+bob" trims to "bob",
        /// matches, and its text becomes "+rob", while an item "bobby" trims to "bobby" and is left
        /// alone.
        /// </summary>
        private void client_UserNickChange(object sender, UserNickChangedEventArgs e)
        {
            // The first list is scanned in full, so every item whose bare nick equals the old nick
            // is renamed, including duplicates.
            foreach (ListViewItem ft in userList1.Items)
            {
                // TrimStart removes the whole leading run of '@' and '+' characters, not just one,
                // so "@+bob" also counts as "bob".
                if (ft.Text.TrimStart('@', '+') == e.Old)
                {
                    // Only the display text changes; the item's Name key is left as it was, so a
                    // ContainsKey lookup by the new nick will not find this item. The match is
                    // case-sensitive, and an entry shown as "@old" or "+old" keeps its prefix.
                    ft.Text = ft.Text.Replace(e.Old, e.New);
                }
            }

            // Same rename for the second list; a nick that appears in several channel lists is
            // renamed in each of them by these seven loops.
            foreach (ListViewItem ft in userList2.Items)
            {
                if (ft.Text.TrimStart('@', '+') == e.Old)
                {
                    ft.Text = ft.Text.Replace(e.Old, e.New);
                }
            }

            // Third list, matched the same way as the others; a list with no matching item is left
            // unchanged.
            foreach (ListViewItem ft in userList3.Items)
            {
                if (ft.Text.TrimStart('@', '+') == e.Old)
                {
                    ft.Text = ft.Text.Replace(e.Old, e.New);
                }
            }

            // Fourth list, handled like the ones before it.
            foreach (ListViewItem ft in userList4.Items)
            {
                if (ft.Text.TrimStart('@', '+') == e.Old)
                {
                    ft.Text = ft.Text.Replace(e.Old, e.New);
                }
            }
            // Fifth list, handled like the ones before it.
            foreach (ListViewItem ft in userList5.Items)
            {
                if (ft.Text.TrimStart('@', '+') == e.Old)
                {
                    ft.Text = ft.Text.Replace(e.Old, e.New);
                }
            }

            // Sixth list, handled like the ones before it.
            foreach (ListViewItem ft in userList6.Items)
            {
                if (ft.Text.TrimStart('@', '+') == e.Old)
                {
                    ft.Text = ft.Text.Replace(e.Old, e.New);
                }
            }

            // Seventh list; after this loop every list has been checked once for the old nick.
            foreach (ListViewItem ft in userList7.Items)
            {
                if (ft.Text.TrimStart('@', '+') == e.Old)
                {
                    ft.Text = ft.Text.Replace(e.Old, e.New);
                }
            }
        }

        /// <summary>
        /// Logs an orange alert in infoTextArea, then removes the leaving user only from the lists
        /// whose label names the channel the user left. This is unlike the nick-change handler,
        /// which touches every list.
        /// </summary>
        private void client_UserLeft(object sender, UserLeftEventArgs e)
        {

            // The text begins with a newline so each alert starts on its own line, e.g. "ALERT :
            // USER LEFT bob #chat" after a line break.
            string t = Environment.NewLine + "ALERT : USER LEFT " + e.User + " " + e.Channel;
            // The length is captured before appending so the selection can be placed over exactly
            // the new text; the colour is set afterwards because SelectionColor applies to the
            // current selection.
            int start = infoTextArea.Text.Length;
            infoTextArea.AppendText(t + "\n");
            infoTextArea.SelectionStart = start;
            // The selection spans t only, so the trailing "\n" is not part of the coloured range.
            infoTextArea.SelectionLength = t.Length;
            infoTextArea.SelectionColor = Color.Orange;

            // Scrolls to the caret so the newest alert stays visible in the info area.
            infoTextArea.ScrollToCaret();

            // Labels are lower-cased, and e.Channel is lower-cased at each comparison, so channel
            // matching ignores case.
            string c1 = labChan1.Text.ToLower();
            string c2 = labChan2.Text.ToLower();
            string c3 = labChan3.Text.ToLower();
            string c4 = labChan4.Text.ToLower();
            string c5 = labChan5.Text.ToLower();
            string c6 = labChan6.Text.ToLower();
            string c7 = labChan7.Text.ToLower();
            // A '#' is added when missing, so labels "Chat" and "#Chat" both give "#chat"; an
            // empty label gives "#" and matches only a channel named exactly "#".
            if (!c7.StartsWith("#")) { c7 = "#" + labChan7.Text.ToLower(); }
            if (!c6.StartsWith("#")) { c6 = "#" + labChan6.Text.ToLower(); }
            if (!c5.StartsWith("#")) { c5 = "#" + labChan5.Text.ToLower(); }
            if (!c1.StartsWith("#")) { c1 = "#" + labChan1.Text.ToLower(); }
            if (!c2.StartsWith("#")) { c2 = "#" + labChan2.Text.ToLower(); }
            if (!c3.StartsWith("#")) { c3 = "#" + labChan3.Text.ToLower(); }
            if (!c4.StartsWith("#")) { c4 = "#" + labChan4.Text.ToLower(); }


            // Each of the seven tests stands alone (no else), so if two labels name the same
            // channel, the user is removed from both lists.
            if (e.Channel.ToLower() == c1)
            {
                // Removal needs an exact, case-sensitive match on the plain, "@" or "+" form of
                // the nick; an item such as "@+bob" is not matched by any of the three tests.
                foreach (ListViewItem userTest1 in userList1.Items)
                {
                    if (userTest1.Text == e.User)
                    {
                        userList1.Items.Remove(userTest1);
                    }
                    else if (userTest1.Text == "@" + e.User)
                    {
                        userList1.Items.Remove(userTest1);
                    }
                    else if (userTest1.Text == "+" + e.User)
                    {
                        userList1.Items.Remove(userTest1);
                    }
                }
            }
            // Second channel: same three forms of the nick are removed from userList2.
            if (e.Channel.ToLower() == c2)
            {
                foreach (ListViewItem userTest2 in userList2.Items)
                {
                    if (userTest2.Text == e.User)
                    {
                        userList2.Items.Remove(userTest2);
                    }
                    else if (userTest2.Text == "@" + e.User)
                    {
                        userList2.Items.Remove(userTest2);

                    }
                    else if (userTest2.Text == "+" + e.User)
                    {
                        userList2.Items.Remove(userTest2);

                    }
                }
            }
            // Third channel, checked even if an earlier test already matched.
            if (e.Channel.ToLower() == c3)
            {
                foreach (ListViewItem userTest3 in userList3.Items)
                {
                    if (userTest3.Text == e.User)
                    {
                        userList3.Items.Remove(userTest3);
                    }
                    else if (userTest3.Text == "@" + e.User)
                    {
                        userList3.Items.Remove(userTest3);
                    }
                    else if (userTest3.Text == "+" + e.User)
                    {
                        userList3.Items.Remove(userTest3);
                    }
                }
            }
            // Fourth channel, removal by the same three exact forms.
            if (e.Channel.ToLower() == c4)
            {
                foreach (ListViewItem userTest4 in userList4.Items)
                {
                    if (userTest4.Text == e.User)
                    {
                        userList4.Items.Remove(userTest4);
                    }
                    else if (userTest4.Text == "@" + e.User)
                    {
                        userList4.Items.Remove(userTest4);
                    }
                    else if (userTest4.Text == "+" + e.User)
                    {
                        userList4.Items.Remove(userTest4);
                    }
                }
            }

            // Fifth channel, removal by the same three exact forms.
            if (e.Channel.ToLower() == c5)
            {
                foreach (ListViewItem userTest5 in userList5.Items)
                {
                    if (userTest5.Text == e.User)
                    {
                        userList5.Items.Remove(userTest5);
                    }
                    else if (userTest5.Text == "@" + e.User)
                    {
                        userList5.Items.Remove(userTest5);
                    }
                    else if (userTest5.Text == "+" + e.User)
                    {
                        userList5.Items.Remove(userTest5);
                    }
                }
            }
            // Sixth channel, removal by the same three exact forms.
            if (e.Channel.ToLower() == c6)
            {
                foreach (ListViewItem userTest6 in userList6.Items)
                {
                    if (userTest6.Text == e.User)
                    {
                        userList6.Items.Remove(userTest6);
                    }
                    else if (userTest6.Text == "@" + e.User)
                    {
                        userList6.Items.Remove(userTest6);
                    }
                    else if (userTest6.Text == "+" + e.User)
                    {
                        userList6.Items.Remove(userTest6);
                    }
                }
            }
            // Seventh channel; a channel that matches no label leaves every list unchanged and
            // only the alert is logged.
            if (e.Channel.ToLower() == c7)
            {
                foreach (ListViewItem userTest7 in userList7.Items)
                {
                    if (userTest7.Text == e.User)
                    {
                        userList7.Items.Remove(userTest7);
                    }
                    else if (userTest7.Text == "@" + e.User)
                    {
                        userList7.Items.Remove(userTest7);
                    }
                    else if (userTest7.Text == "+" + e.User)
                    {
                        userList7.Items.Remove(userTest7);
                    }
                }
            }

        }
        /// <summary>
        /// Logs a white join alert, asks the server for the name list of each matching channel and
        /// restarts RefreshUsersTimer. The joining user is not added to any ListView here.
        /// </summary>
        private void client_UserJoined(object sender, UserJoinedEventArgs e)
        {
            // Same layout as the part alert, with "JOINED" in place of "LEFT".
            string t = Environment.NewLine + "ALERT : USER JOINED " + e.User + " " + e.Channel;

            int start = infoTextArea.Text.Length;
            infoTextArea.AppendText(t + "\n");
            infoTextArea.SelectionStart = start;
            infoTextArea.SelectionLength = t.Length;
            // White distinguishes joins from parts, which are coloured orange.
            infoTextArea.SelectionColor = Color.White;

            infoTextArea.ScrollToCaret();
            // Channel names are rebuilt from the labels on every join, so a label changed at run
            // time takes effect on the next event.
            string c1 = labChan1.Text.ToLower();
            string c2 = labChan2.Text.ToLower();
            string c3 = labChan3.Text.ToLower();
            string c4 = labChan4.Text.ToLower();
            string c5 = labChan5.Text.ToLower();
            string c6 = labChan6.Text.ToLower();
            string c7 = labChan7.Text.ToLower();
            if (!c7.StartsWith("#")) { c7 = "#" + labChan7.Text.ToLower(); }
            if (!c6.StartsWith("#")) { c6 = "#" + labChan6.Text.ToLower(); }
            if (!c5.StartsWith("#")) { c5 = "#" + labChan5.Text.ToLower(); }
            if (!c1.StartsWith("#")) { c1 = "#" + labChan1.Text.ToLower(); }
            if (!c2.StartsWith("#")) { c2 = "#" + labChan2.Text.ToLower(); }
            if (!c3.StartsWith("#")) { c3 = "#" + labChan3.Text.ToLower(); }
            if (!c4.StartsWith("#")) { c4 = "#" + labChan4.Text.ToLower(); }



            // The NAMES request uses the lower-cased, '#'-prefixed label name rather than
            // e.Channel as received, so the request is sent once for each label that names the
            // channel.
            if (e.Channel.ToLower() == c1)
            {
                // "NAMES #chat" is sent for a label reading "Chat" or "#Chat".
                client.SendServer("NAMES " + c1);
            }
            if (e.Channel.ToLower() == c2)
            {
                client.SendServer("NAMES " + c2);
            }
            if (e.Channel.ToLower() == c3)
            {
                client.SendServer("NAMES " + c3);
            }
            if (e.Channel.ToLower() == c4)
            {
                client.SendServer("NAMES " + c4);
            }
            if (e.Channel.ToLower() == c5)
            {
                client.SendServer("NAMES " + c5);
            }
            if (e.Channel.ToLower() == c6)
            {
                client.SendServer("NAMES " + c6);
            }
            if (e.Channel.ToLower() == c7)
            {
                client.SendServer("NAMES " + c7);
            }


            // Stopping a running timer before starting it again resets its countdown, so the tick
            // comes one full interval after the latest join and a burst of joins keeps pushing it
            // later.
            if (RefreshUsersTimer.Enabled)
            {
                RefreshUsersTimer.Stop();
                RefreshUsersTimer.Enabled = false;
            }
            // Setting Enabled to true and calling Start both leave the timer running; the timer is
            // restarted even when no label matched the channel.
            RefreshUsersTimer.Enabled = true;
            RefreshUsersTimer.Start();
        }
        /// <summary>
        /// Merges e.UserList into the ListView of each matching channel, but only while runOnce is
        /// 0. Whatever runOnce holds, all seven count labels are refreshed and hideLoader is called
        /// at the end.
        /// </summary>
        private void client_UpdateUsers(object sender, UpdateUsersEventArgs e)
        {
            // When runOnce is not 0, no list is changed and only the counts and hideLoader below
            // run.
            if (runOnce == 0)
            {
                string c1 = labChan1.Text.ToLower();
                string c2 = labChan2.Text.ToLower();
                string c3 = labChan3.Text.ToLower();
                string c4 = labChan4.Text.ToLower();
                string c5 = labChan5.Text.ToLower();
                string c6 = labChan6.Text.ToLower();
                string c7 = labChan7.Text.ToLower();
                
                if (!c7.StartsWith("#")) { c7 = "#" + labChan7.Text.ToLower(); }
                if (!c6.StartsWith("#")) { c6 = "#" + labChan6.Text.ToLower(); }
                if (!c5.StartsWith("#")) { c5 = "#" + labChan5.Text.ToLower(); }
                if (!c1.StartsWith("#")) { c1 = "#" + labChan1.Text.ToLower(); }
                if (!c2.StartsWith("#")) { c2 = "#" + labChan2.Text.ToLower(); }
                if (!c3.StartsWith("#")) { c3 = "#" + labChan3.Text.ToLower(); }
                if (!c4.StartsWith("#")) { c4 = "#" + labChan4.Text.ToLower(); }


                // First channel; an entry is handled only if no item has its text as Name key, as
                // checked by ContainsKey below.
                if (e.Channel.ToLower() == c1)
                {
                    // x backs the "already present" test. It is never cleared, so it gathers the
                    // texts of every earlier pass, including items removed since, and may hold
                    // duplicates.
                    List<String> x = new List<string>();

                    // Walks e.UserList from its last entry to its first, so new items are appended
                    // in that order; an empty list skips the loop and only the recolouring runs.
                    for (int i = e.UserList.Count() - 1; i >= 0; i--)
                    {

                        // The list's current texts are copied into x at the start of each pass, so
                        // an entry added in an earlier pass counts as present in later ones.
                        if (userList1.Items.Count > 0)
                        {
                            foreach (ListViewItem lvi in userList1.Items)
                            {
                                x.Add(lvi.Text);
                            }
                        }
                        // ContainsKey matches item Name keys, not the displayed Text, and gates
                        // all the add and remove steps that follow.
                        if (!userList1.Items.ContainsKey(e.UserList[i]))
                        {

                            // For an entry such as "@alice", any plain "alice" item is removed so
                            // the prefixed form can take its place; Replace strips every '@' in
                            // the string, not just the first.
                            if (e.UserList[i].StartsWith("@"))
                            {
                                string n = e.UserList[i].Replace("@", "");

                                foreach (ListViewItem ft in userList1.Items)
                                {
                                    if (ft.Text == n)
                                    {
                                        userList1.Items.Remove(ft);
                                    }
                                }

                            }
                            // For an entry such as "+alice", any plain "alice" item is removed in
                            // the same way, using every '+' stripped from the entry.
                            if (e.UserList[i].StartsWith("+"))
                            {
                                string nn = e.UserList[i].Replace("+", "");

                                foreach (ListViewItem ftt in userList1.Items)
                                {
                                    if (ftt.Text == nn)
                                    {
                                        userList1.Items.Remove(ftt);
                                    }
                                }

                            }
                            // Trace: the list holds "@alice" and the entry is "alice". It is not
                            // in x, so "alice" is added, then the "@alice" item is removed,
                            // leaving only "alice". A "+alice" item would be removed by the second
                            // loop.
                            if (!x.Contains(e.UserList[i]))
                            {
                                userList1.Items.Add(e.UserList[i]);//add it if not present
                                string t = "@" + e.UserList[i];
                                foreach (ListViewItem ft in userList1.Items)
                                {
                                    if (ft.Text == t)
                                    {
                                        userList1.Items.Remove(ft);
                                    }
                                }
                                string tt = "+" + e.UserList[i];
                                foreach (ListViewItem ft in userList1.Items)
                                {
                                    if (ft.Text == tt)
                                    {
                                        userList1.Items.Remove(ft);
                                    }
                                }
                            }
                        }


                    }
                    // Recolours after all entries are merged: '@' items LimeGreen and '+' items
                    // WhiteSmoke. Plain items keep whatever colour they already had.
                    foreach (ListViewItem users1 in userList1.Items)
                    {
                        if (users1.Text.StartsWith("@"))
                        {
                            users1.ForeColor = Color.LimeGreen;
                        }
                        else if (users1.Text.StartsWith("+"))
                        {
                            users1.ForeColor = Color.WhiteSmoke;
                        }
                    }
                }
                // Second channel: same merge into userList2, with its own x list starting empty.
                if (e.Channel.ToLower() == c2)
                {
                    List<String> x = new List<string>();

                    for (int i = e.UserList.Count() - 1; i >= 0; i--)
                    {

                        if (userList2.Items.Count > 0)
                        {
                            foreach (ListViewItem lvi in userList2.Items)
                            {
                                x.Add(lvi.Text);
                            }
                        }
                        // Entries whose text is already a Name key in userList2 are skipped
                        // entirely.
                        if (!userList2.Items.ContainsKey(e.UserList[i]))
                        {

                            if (e.UserList[i].StartsWith("@"))
                            {
                                string n = e.UserList[i].Replace("@", "");

                                foreach (ListViewItem ft in userList2.Items)
                                {
                                    if (ft.Text == n)
                                    {
                                        userList2.Items.Remove(ft);
                                    }
                                }
                            }
                            if (e.UserList[i].StartsWith("+"))
                            {
                                string nn = e.UserList[i].Replace("+", "");

                                foreach (ListViewItem ftt in userList2.Items)
                                {
                                    if (ftt.Text == nn)
                                    {
                                        userList2.Items.Remove(ftt);
                                    }
                                }
                            }
                            // A new entry is appended, and its "@" and "+" forms are then removed,
                            // so only one form of the nick remains.
                            if (!x.Contains(e.UserList[i]))
                            {
                                userList2.Items.Add(e.UserList[i]);//add it if not present
                                string t = "@" + e.UserList[i];
                                foreach (ListViewItem ft in userList2.Items)
                                {
                                    if (ft.Text == t)
                                    {
                                        userList2.Items.Remove(ft);
                                    }
                                }
                                string tt = "+" + e.UserList[i];
                                foreach (ListViewItem ft in userList2.Items)
                                {
                                    if (ft.Text == tt)
                                    {
                                        userList2.Items.Remove(ft);
                                    }
                                }
                            }
                        }

                    }
                    foreach (ListViewItem users1 in userList2.Items)
                    {
                        if (users1.Text.StartsWith("@"))
                        {
                            users1.ForeColor = Color.LimeGreen;
                        }
                        else if (users1.Text.StartsWith("+"))
                        {
                            users1.ForeColor = Color.WhiteSmoke;
                        }
                    }
                }
                // Third channel: same merge into userList3.
                if (e.Channel.ToLower() == c3)
                {
                    List<String> x = new List<string>();

                    for (int i = e.UserList.Count() - 1; i >= 0; i--)
                    {

                        if (userList3.Items.Count > 0)
                        {
                            foreach (ListViewItem lvi in userList3.Items)
                            {
                                x.Add(lvi.Text);
                            }
                        }
                        if (!userList3.Items.ContainsKey(e.UserList[i]))
                        {

                            if (e.UserList[i].StartsWith("@"))
                            {
                                string n = e.UserList[i].Replace("@", "");

                                foreach (ListViewItem ft in userList3.Items)
                                {
                                    if (ft.Text == n)
                                    {
                                        userList3.Items.Remove(ft);
                                    }
                                }

                            }
                            if (e.UserList[i].StartsWith("+"))
                            {
                                string nn = e.UserList[i].Replace("+", "");

                                foreach (ListViewItem ftt in userList3.Items)
                                {
                                    if (ftt.Text == nn)
                                    {
                                        userList3.Items.Remove(ftt);
                                    }
                                }

                            }
                            // Example: entry "+carol" not yet in x is added, then "@+carol" and
                            // "++carol" items, if any, are removed.
                            if (!x.Contains(e.UserList[i]))
                            {
                                userList3.Items.Add(e.UserList[i]);//add it if not present
                                string t = "@" + e.UserList[i];
                                foreach (ListViewItem ft in userList3.Items)
                                {
                                    if (ft.Text == t)
                                    {
                                        userList3.Items.Remove(ft);
                                    }
                                }
                                string tt = "+" + e.UserList[i];
                                foreach (ListViewItem ft in userList3.Items)
                                {
                                    if (ft.Text == tt)
                                    {
                                        userList3.Items.Remove(ft);
                                    }
                                }
                            }
                        }

                    }
                    foreach (ListViewItem users1 in userList3.Items)
                    {
                        if (users1.Text.StartsWith("@"))
                        {
                            users1.ForeColor = Color.LimeGreen;
                        }
                        else if (users1.Text.StartsWith("+"))
                        {
                            users1.ForeColor = Color.WhiteSmoke;
                        }
                    }
                }
                // Fourth channel: same merge into userList4.
                if (e.Channel.ToLower() == c4)
                {
                    List<String> x = new List<string>();

                    for (int i = e.UserList.Count() - 1; i >= 0; i--)
                    {

                        if (userList4.Items.Count > 0)
                        {
                            foreach (ListViewItem lvi in userList4.Items)
                            {
                                x.Add(lvi.Text);
                            }
                        }
                        if (!userList4.Items.ContainsKey(e.UserList[i]))
                        {

                            if (e.UserList[i].StartsWith("@"))
                            {
                                string n = e.UserList[i].Replace("@", "");

                                foreach (ListViewItem ft in userList4.Items)
                                {
                                    if (ft.Text == n)
                                    {
                                        userList4.Items.Remove(ft);
                                    }
                                }

                            }
                            if (e.UserList[i].StartsWith("+"))
                            {
                                string nn = e.UserList[i].Replace("+", "");

                                foreach (ListViewItem ftt in userList4.Items)
                                {
                                    if (ftt.Text == nn)
                                    {
                                        userList4.Items.Remove(ftt);
                                    }
                                }

                            }
                            // An entry already in x, even one removed in an earlier pass, is not
                            // added again in this call.
                            if (!x.Contains(e.UserList[i]))
                            {
                                userList4.Items.Add(e.UserList[i]);//add it if not present
                                string t = "@" + e.UserList[i];
                                foreach (ListViewItem ft in userList4.Items)
                                {
                                    if (ft.Text == t)
                                    {
                                        userList4.Items.Remove(ft);
                                    }
                                }
                                string tt = "+" + e.UserList[i];
                                foreach (ListViewItem ft in userList4.Items)
                                {
                                    if (ft.Text == tt)
                                    {
                                        userList4.Items.Remove(ft);
                                    }
                                }
                            }
                        }

                    }
                    foreach (ListViewItem users1 in userList4.Items)
                    {
                        if (users1.Text.StartsWith("@"))
                        {
                            users1.ForeColor = Color.LimeGreen;
                        }
                        else if (users1.Text.StartsWith("+"))
                        {
                            users1.ForeColor = Color.WhiteSmoke;
                        }
                    }
                }


                // Fifth channel: same merge into userList5.
                if (e.Channel.ToLower() == c5)
                {
                    List<String> x = new List<string>();

                    for (int i = e.UserList.Count() - 1; i >= 0; i--)
                    {

                        if (userList5.Items.Count > 0)
                        {
                            foreach (ListViewItem lvi in userList5.Items)
                            {
                                x.Add(lvi.Text);
                            }
                        }
                        if (!userList5.Items.ContainsKey(e.UserList[i]))
                        {

                            if (e.UserList[i].StartsWith("@"))
                            {
                                string n = e.UserList[i].Replace("@", "");

                                foreach (ListViewItem ft in userList5.Items)
                                {
                                    if (ft.Text == n)
                                    {
                                        userList5.Items.Remove(ft);
                                    }
                                }

                            }
                            if (e.UserList[i].StartsWith("+"))
                            {
                                string nn = e.UserList[i].Replace("+", "");

                                foreach (ListViewItem ftt in userList5.Items)
                                {
                                    if (ftt.Text == nn)
                                    {
                                        userList5.Items.Remove(ftt);
                                    }
                                }

                            }
                            if (!x.Contains(e.UserList[i]))
                            {
                                userList5.Items.Add(e.UserList[i]);//add it if not present
                                string t = "@" + e.UserList[i];
                                foreach (ListViewItem ft in userList5.Items)
                                {
                                    if (ft.Text == t)
                                    {
                                        userList5.Items.Remove(ft);
                                    }
                                }
                                string tt = "+" + e.UserList[i];
                                foreach (ListViewItem ft in userList5.Items)
                                {
                                    if (ft.Text == tt)
                                    {
                                        userList5.Items.Remove(ft);
                                    }
                                }
                            }
                        }

                    }
                    foreach (ListViewItem users1 in userList5.Items)
                    {
                        if (users1.Text.StartsWith("@"))
                        {
                            users1.ForeColor = Color.LimeGreen;
                        }
                        else if (users1.Text.StartsWith("+"))
                        {
                            users1.ForeColor = Color.WhiteSmoke;
                        }
                    }
                }
                // Sixth channel: same merge into userList6.
                if (e.Channel.ToLower() == c6)
                {
                    List<String> x = new List<string>();

                    for (int i = e.UserList.Count() - 1; i >= 0; i--)
                    {

                        if (userList6.Items.Count > 0)
                        {
                            foreach (ListViewItem lvi in userList6.Items)
                            {
                                x.Add(lvi.Text);
                            }
                        }
                        if (!userList6.Items.ContainsKey(e.UserList[i]))
                        {

                            if (e.UserList[i].StartsWith("@"))
                            {
                                string n = e.UserList[i].Replace("@", "");

                                foreach (ListViewItem ft in userList6.Items)
                                {
                                    if (ft.Text == n)
                                    {
                                        userList6.Items.Remove(ft);
                                    }
                                }

                            }
                            if (e.UserList[i].StartsWith("+"))
                            {
                                string nn = e.UserList[i].Replace("+", "");

                                foreach (ListViewItem ftt in userList6.Items)
                                {
                                    if (ftt.Text == nn)
                                    {
                                        userList6.Items.Remove(ftt);
                                    }
                                }

                            }
                            if (!x.Contains(e.UserList[i]))
                            {
                                userList6.Items.Add(e.UserList[i]);//add it if not present
                                string t = "@" + e.UserList[i];
                                foreach (ListViewItem ft in userList6.Items)
                                {
                                    if (ft.Text == t)
                                    {
                                        userList6.Items.Remove(ft);
                                    }
                                }
                                string tt = "+" + e.UserList[i];
                                foreach (ListViewItem ft in userList6.Items)
                                {
                                    if (ft.Text == tt)
                                    {
                                        userList6.Items.Remove(ft);
                                    }
                                }
                            }
                        }

                    }
                    foreach (ListViewItem users1 in userList6.Items)
                    {
                        if (users1.Text.StartsWith("@"))
                        {
                            users1.ForeColor = Color.LimeGreen;
                        }
                        else if (users1.Text.StartsWith("+"))
                        {
                            users1.ForeColor = Color.WhiteSmoke;
                        }
                    }
                }
                // Seventh channel: same merge into userList7; a channel matching no label changes
                // no list.
                if (e.Channel.ToLower() == c7)
                {
                    List<String> x = new List<string>();

                    for (int i = e.UserList.Count() - 1; i >= 0; i--)
                    {

                        if (userList7.Items.Count > 0)
                        {
                            foreach (ListViewItem lvi in userList7.Items)
                            {
                                x.Add(lvi.Text);
                            }
                        }
                        if (!userList7.Items.ContainsKey(e.UserList[i]))
                        {

                            if (e.UserList[i].StartsWith("@"))
                            {
                                string n = e.UserList[i].Replace("@", "");

                                foreach (ListViewItem ft in userList7.Items)
                                {
                                    if (ft.Text == n)
                                    {
                                        userList7.Items.Remove(ft);
                                    }
                                }

                            }
                            if (e.UserList[i].StartsWith("+"))
                            {
                                string nn = e.UserList[i].Replace("+", "");

                                foreach (ListViewItem ftt in userList7.Items)
                                {
                                    if (ftt.Text == nn)
                                    {
                                        userList7.Items.Remove(ftt);
                                    }
                                }

                            }
                            if (!x.Contains(e.UserList[i]))
                            {
                                userList7.Items.Add(e.UserList[i]);//add it if not present
                                string t = "@" + e.UserList[i];
                                foreach (ListViewItem ft in userList7.Items)
                                {
                                    if (ft.Text == t)
                                    {
                                        userList7.Items.Remove(ft);
                                    }
                                }
                                string tt = "+" + e.UserList[i];
                                foreach (ListViewItem ft in userList7.Items)
                                {
                                    if (ft.Text == tt)
                                    {
                                        userList7.Items.Remove(ft);
                                    }
                                }
                            }
                        }

                    }
                    foreach (ListViewItem users1 in userList7.Items)
                    {
                        if (users1.Text.StartsWith("@"))
                        {
                            users1.ForeColor = Color.LimeGreen;
                        }
                        else if (users1.Text.StartsWith("+"))
                        {
                            users1.ForeColor = Color.WhiteSmoke;
                        }
                    }
                }


            }


            // Counts are refreshed for all seven lists on every call, even when runOnce skipped
            // the merge or no label matched, e.g. "No: 12".
            numUsersLab1.Text = "No: " + userList1.Items.Count.ToString();
            numUsersLab2.Text = "No: " + userList2.Items.Count.ToString();
            numUsersLab3.Text = "No: " + userList3.Items.Count.ToString();
            numUsersLab4.Text = "No: " + userList4.Items.Count.ToString();
            numUsersLab5.Text = "No: " + userList5.Items.Count.ToString();
            numUsersLab6.Text = "No: " + userList6.Items.Count.ToString();
            numUsersLab7.Text = "No: " + userList7.Items.Count.ToString();

            // hideLoader runs at the end of every call, after the lists and counts are updated.
            hideLoader();
        }
        /// <summary>
        /// Each server message starts its own thread running GetListChannels with the message text;
        /// serverResp always refers only to the most recently created thread.
        /// </summary>
        private void client_ServerMessage(object sender, StringEventArgs e)
        {
            // The lambda captures e, so e.Result is read when the new thread runs, not when this
            // line runs.
            serverResp = new Thread(() => GetListChannels(e.Result));
            // A background thread does not keep the process alive once the foreground threads end.
            serverResp.IsBackground = true;
            try
            {

                // If Start throws, the catch calls Abort on that thread and the exception is not
                // passed on.
                serverResp.Start();
            }
            catch { serverResp.Abort(); }
        }
        /// <summary>
        /// Adds the sender to pmUserList once, appends the message to the PM chat box and
        /// highlights the PM tab header when that tab is not the one shown.
        /// </summary>
        private void client_PrivateMessage(object sender, PrivateMessageEventArgs e)
        {
            // The sender list is rebuilt from pmUserList on every message, so items removed from
            // the ListView are added back the next time that user writes.
            List<string> xPM = new List<string>();
            foreach (ListViewItem item in pmUserList.Items) { xPM.Add(item.Text); }
            // The duplicate check compares the items' texts with the sender. The match is exact
            // and case-sensitive.
            if (!xPM.Contains(e.From))
            {
                pmUserList.Items.Add(e.From);
            }

            // The message is prefixed "PM FROM <nick>: " and carries no timestamp, unlike channel
            // lines.
            uIfunctions.AddToChatWindow("PM FROM " + e.From + ": " + e.Message, pmChatAreaBox);
            // The header is coloured only while another tab is selected; a message arriving while
            // the PM tab is open leaves it as it is.
            if (tabControl1.SelectedTab != tabPage8)
            { SetTabHeader(tabPage8, Color.LimeGreen); }
        }
        /// <summary>
        /// Notices go to the shared info area, not to a channel or PM box, prefixed "NOTICE FROM
        /// &lt;nick&gt;: " and without a timestamp.
        /// </summary>
        private void client_NoticeMessage(object sender, NoticeMessageEventArgs e)
        {

            uIfunctions.AddToChatWindow("NOTICE FROM " + e.From + ": " + e.Message, infoTextArea);

        }
        /// <summary>
        /// Disconnects only if the client reports a live connection, then shows the exception's
        /// message whether or not a disconnect happened.
        /// </summary>
        private void client_ExceptionThrown(object sender, ExceptionEventArgs e)
        {
            if (client.Connected)
            {
                DoDisconnect();
            }



            // MessageBox.Show is modal and blocks this handler until the user dismisses it.
            MessageBox.Show("ERROR ALERT -  We have disconnected your from the server if you there was a connection just incase - ERROR INFO : " + e.Exception.Message);

        }
        /// <summary>
        /// Appends a timestamped line to the chat box of each matching channel and highlights that
        /// tab if it is not shown, then plays the configured alert sound.
        /// </summary>
        private void client_ChannelMessage(object sender, ChannelMessageEventArgs e)
        {

            // Labels are lower-cased and given a '#' the same way as in the join and part
            // handlers, so matching ignores case.
            string c1 = labChan1.Text.ToLower();
            string c2 = labChan2.Text.ToLower();
            string c3 = labChan3.Text.ToLower();
            string c4 = labChan4.Text.ToLower();
            string c5 = labChan5.Text.ToLower();
            string c6 = labChan6.Text.ToLower();
            string c7 = labChan7.Text.ToLower();
            if (!c7.StartsWith("#")) { c7 = "#" + labChan7.Text.ToLower(); }
            if (!c6.StartsWith("#")) { c6 = "#" + labChan6.Text.ToLower(); }
            if (!c5.StartsWith("#")) { c5 = "#" + labChan5.Text.ToLower(); }
            if (!c1.StartsWith("#")) { c1 = "#" + labChan1.Text.ToLower(); }
            if (!c2.StartsWith("#")) { c2 = "#" + labChan2.Text.ToLower(); }
            if (!c3.StartsWith("#")) { c3 = "#" + labChan3.Text.ToLower(); }
            if (!c4.StartsWith("#")) { c4 = "#" + labChan4.Text.ToLower(); }


            if (e.Channel.ToLower() == c1)
            {
                // Line format example: "bob [ 14:05 ]  : hello". The time is local time when the
                // event is handled, written in the current culture's short time format.
                uIfunctions.AddToChatWindow(e.From + " [ " + DateTime.Now.ToShortTimeString() + " ]  : " + e.Message, chatTextArea);
                // The header is highlighted only while another tab is selected.
                if (tabControl1.SelectedTab != tabPage1)
                { SetTabHeader(tabPage1, Color.LimeGreen); }

            }
            // Second channel goes to chatAreaBox2; a message whose channel is named on several
            // labels is written to each of their boxes.
            if (e.Channel.ToLower() == c2)
            {
                uIfunctions.AddToChatWindow(e.From + " [ " + DateTime.Now.ToShortTimeString() + " ]  : " + e.Message, chatAreaBox2);

                if (tabControl1.SelectedTab != tabPage2)
                { SetTabHeader(tabPage2, Color.LimeGreen); }
            }
            // Third channel goes to chatTextArea3, with tabPage3 highlighted.
            if (e.Channel.ToLower() == c3)
            {
                uIfunctions.AddToChatWindow(e.From + " [ " + DateTime.Now.ToShortTimeString() + " ]  : " + e.Message, chatTextArea3);

                if (tabControl1.SelectedTab != tabPage3)
                { SetTabHeader(tabPage3, Color.LimeGreen); }
            }
            // Fourth channel goes to chatTextArea4, with tabPage4 highlighted.
            if (e.Channel.ToLower() == c4)
            {
                uIfunctions.AddToChatWindow(e.From + " [ " + DateTime.Now.ToShortTimeString() + " ]  : " + e.Message, chatTextArea4);
                if (tabControl1.SelectedTab != tabPage4)
                { SetTabHeader(tabPage4, Color.LimeGreen); }
            }
            // Fifth channel goes to chatTextArea5, with tabPage5 highlighted.
            if (e.Channel.ToLower() == c5)
            {
                uIfunctions.AddToChatWindow(e.From + " [ " + DateTime.Now.ToShortTimeString() + " ]  : " + e.Message, chatTextArea5);
                if (tabControl1.SelectedTab != tabPage5)
                { SetTabHeader(tabPage5, Color.LimeGreen); }
            }
            // Sixth channel goes to chatTextArea6, with tabPage6 highlighted.
            if (e.Channel.ToLower() == c6)
            {
                uIfunctions.AddToChatWindow(e.From + " [ " + DateTime.Now.ToShortTimeString() + " ]  : " + e.Message, chatTextArea6);
                if (tabControl1.SelectedTab != tabPage6)
                { SetTabHeader(tabPage6, Color.LimeGreen); }
            }
            // Seventh channel goes to chatTextArea7, with tabPage7 highlighted.
            if (e.Channel.ToLower() == c7)
            {
                uIfunctions.AddToChatWindow(e.From + " [ " + DateTime.Now.ToShortTimeString() + " ]  : " + e.Message, chatTextArea7);
                if (tabControl1.SelectedTab != tabPage7)
                { SetTabHeader(tabPage7, Color.LimeGreen); }
            }
            // The sound is looked up on every channel message, even one whose channel matched no
            // label. A missing key gives null, which passes the "NONE" test but fails File.Exists,
            // so nothing plays.
            string AlertSound = ConfigurationManager.AppSettings["NewMessage"];
            // The exact, case-sensitive value "NONE" switches the sound off.
            if (AlertSound != "NONE")
            {

                if (File.Exists(AlertSound))
                {
                    // A new SoundPlayer is created for each message; Play loads and plays the file
                    // without waiting for it to finish.
                    System.Media.SoundPlayer player = new SoundPlayer(AlertSound);
                    player.Play();

                }
            }


        }
    }
}
