/*
 * Shows the agents of a chosen country as a list grouped by town and suburb, with a search box and
 * a detail popup. On each appearance the page opens a country popup, and when it closes with a
 * selection, the country value goes into oTransactionSummary. goGetAgents then posts that value
 * with device and user settings to the service and builds both grouped and flat copies of the
 * agents. The search handler filters the flat copy by title and regroups it, while an empty search
 * restores the groups saved at load time.
 */
using SelraRia.DataModel;
using SelraRia.Effects;
using SelraRia.Resx;
using SelraRia.SettingViews;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Xamarin.Forms;


namespace SelraRia.Agency
{
    
    public partial class AgencyList : ContentPage
    {
        /// <summary>
        /// Chooses the country whose agents are loaded; its Disappearing handler starts each load.
        /// </summary>
        CountryPopup countryPopup = new CountryPopup(Helpers.CountryFeatures.EnableWithdrawal);
        /// <summary>
        /// Keeps OnAppearing from adding the Disappearing handler more than once, since the page
        /// can appear many times.
        /// </summary>
        bool countryHandlerAdded = false;

        /// <summary>
        /// One loader instance is pushed at the start of each load and removed on every exit path.
        /// </summary>
        Views.PageLoader oPageLoader = new Views.PageLoader();

        /// <summary>
        /// Group that the current item is being added to while groups are built.
        /// </summary>
        Views.ListItemsList list = new Views.ListItemsList();

        /// <summary>
        /// Flat copy of every loaded agent, ungrouped; the search filters this list, not the
        /// groups.
        /// </summary>
        Views.ListItemsList fulllist = new Views.ListItemsList();
        List<Views.ListItemsList> groupList = new List<Views.ListItemsList>();
        /// <summary>
        /// Unfiltered groups from the last load, shown again when the search text is cleared.
        /// </summary>
        List<Views.ListItemsList> fullgroupList = new List<Views.ListItemsList>();

        /// <summary>
        /// Holds the selected country so goGetAgents can send it.
        /// </summary>
        TransactionSummary oTransactionSummary = new TransactionSummary();
        /// <summary>
        /// Hides the navigation bar. The binding context stays null until an item is selected.
        /// </summary>
        public AgencyList()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            this.BindingContext = null;
            
        }

        /// <summary>
        /// Each successful load replaces the agents in groupList and fulllist with the new ones.
        /// </summary>
        private async void goGetAgents()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                // The endpoint is the configured API root plus "Settings/", so the request goes to
                // Settings/GetSelraRiaAgents.
                string APIURL = SelraRia.Helpers.Settings.Default.ApiUrl + "Settings/";
                HttpClient client = new HttpClient();
                // A response larger than 256000 bytes makes HttpClient throw while buffering, and
                // the outer catch then reports it.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(APIURL);
                Dictionary<string, dynamic> obj2 = new Dictionary<string, dynamic>();
                // RequestData carries a JSON object of this dictionary, for example
                // {"CountryID":"12"} when CountryID is "12".
                obj2.Add("CountryID", oTransactionSummary.CountryID);
                var content = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Helpers.Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Helpers.Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Helpers.Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Helpers.Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Helpers.Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Helpers.Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Helpers.Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", JsonConvert.SerializeObject(obj2)),
                    new KeyValuePair<string, string>("UserToken", Helpers.Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Helpers.Settings.Default.UserToken),

                });

                var response =await client.PostAsync("GetSelraRiaAgents", content);

                if (response.IsSuccessStatusCode)
                {
                    string content1 = await response.Content.ReadAsStringAsync();
                    
                    dynamic JsonRes = JsonConvert.DeserializeObject(content1);

                    List<string> lstheadings = new List<string>();
                    if (JsonRes.ResponseStatus == "success")
                    {
                        // ResponseData is itself a JSON string, so it is deserialized a second
                        // time to get the agent array.
                        dynamic agents = JsonConvert.DeserializeObject((string)JsonRes.ResponseData);
                        groupList = new List<Views.ListItemsList>();
                        fulllist = new Views.ListItemsList();
                        foreach (var innerlist in agents)
                        {
                            // Groups are keyed by town and suburb, so Town "North" and Suburb
                            // "Hill" give the heading "North - Hill".
                            string heading = innerlist.Town + " - " + innerlist.Suburb;

                            // Items go to the group found by heading, so agents need not be
                            // sent sorted by heading.
                            if (!lstheadings.Contains(heading))
                            {
                                // This reassigns the field, so once loading finishes the field
                                // points at the group of the last agent. The search handler
                                // overwrites it the same way.
                                list = new Views.ListItemsList();
                                list.Heading = heading;
                                lstheadings.Add(heading);
                                groupList.Add(list);
                            }
                            else
                            {
                                list = groupList.First(g => g.Heading == heading);
                            }
                            
                            list.Add(new Views.ListItems
                            {
                                ImageURL = "",
                                Title = innerlist.AgentName,
                                Description = innerlist.ContactName,
                                Extra1 = innerlist.PhoneNumber,
                                Extra2 = innerlist.Town,
                                Extra3 = innerlist.Suburb,
                                Extra4 = innerlist.Address,
                                Extra5 = innerlist.GPSCoordinate,
                                Extra6 = innerlist.SellCard,
                                Extra7 = innerlist.RechargeCard,
                                Extra8 = innerlist.Withdrawcard,
                                Date = DateTime.Now.Date
                            });
                            // A separate item with the same values goes into the flat list, so
                            // search results are built from these copies.
                            fulllist.Add(new Views.ListItems
                            {
                                ImageURL = "",
                                Title = innerlist.AgentName,
                                Description = innerlist.ContactName,
                                Extra1 = innerlist.PhoneNumber,
                                Extra2 = innerlist.Town,
                                Extra3 = innerlist.Suburb,
                                Extra4 = innerlist.Address,
                                Extra5 = innerlist.GPSCoordinate,
                                Extra6 = innerlist.SellCard,
                                Extra7 = innerlist.RechargeCard,
                                Extra8 = innerlist.Withdrawcard,
                                Date = DateTime.Now.Date
                            });
                        }
                        // This stores the same list object, not a copy. The search later assigns a
                        // new list to groupList rather than changing this one, so fullgroupList
                        // keeps the unfiltered groups.
                        fullgroupList = groupList;
                        // Clearing the source first makes the list view rebind even when the list
                        // object is one it has shown before.
                        AccountsList.ItemsSource = null;
                        AccountsList.ItemsSource = groupList;
                        // The loader is removed only after the new groups are bound.
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                    }
                    else
                    {
                        // A failure reported by the service shows its ResponseError text and
                        // leaves the page open.
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = JsonRes.ResponseError;

                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                // Any popups still open are closed first, and an error here is
                                // ignored, so the error popup is the only one shown.
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception) { }

                            await Navigation.PushPopupAsync(new Views.ErrorMessagePopup(ErrorMessage));

                        });
                    }
                }
                else
                {
                    // A non-success HTTP status shows a generic message and then pops this page,
                    // returning to the previous page.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    try
                                    {
                                        await Navigation.PopAllPopupAsync(true);
                                    }
                                    catch (Exception) { }

                                    await Navigation.PushPopupAsync(new Views.ErrorMessagePopup(ErrorMessage));
                                    await Navigation.PopAsync();
                                });
                }
            }                
            catch (Exception Ex)
            {
                // If the loader is still shown it is removed here. Failures while removing it are
                // ignored.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (Exception) { }
                // Any exception from the request, the parsing or the binding ends here, and its
                // message is shown.
                Helpers.Settings.Default.ShowError(Ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the groups from the matching agents on each change of the search text.
        /// </summary>
        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
                if (string.IsNullOrEmpty(e.NewTextValue))
                {
                    AccountsList.ItemsSource = null;
                    AccountsList.ItemsSource = fullgroupList;
                }
                else
                {
                    // The match is a case-insensitive substring test on Title only. For example,
                    // "ban" matches both "Bank Agent" and "Urban Shop".
                    var ListResult = fulllist.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                    groupList = new List<Views.ListItemsList>();

                    List<string> lstheadings = new List<string>();
                    foreach (var innerlist in ListResult)
                    {
                        // Extra2 and Extra3 hold Town and Suburb, so the search groups use the
                        // same headings as the load.
                        string heading = innerlist.Extra2 + " - " + innerlist.Extra3;

                        if (!lstheadings.Contains(heading))
                        {
                            list = new Views.ListItemsList();
                            list.Heading = heading;
                            lstheadings.Add(heading);
                            groupList.Add(list);
                        }
                        else
                        {
                            list = groupList.First(g => g.Heading == heading);
                        }

                        list.Add(new Views.ListItems
                        {
                            ImageURL = "",
                            Title = innerlist.Title,
                            Description = innerlist.Description,
                            Extra1 = innerlist.Extra1,
                            Extra2 = innerlist.Extra2,
                            Extra3 = innerlist.Extra3,
                            Extra4 = innerlist.Extra4,
                            Extra5 = innerlist.Extra5,
                            Extra6 = innerlist.Extra6,
                            Extra7 = innerlist.Extra7,
                            Extra8 = innerlist.Extra8,
                            Date = DateTime.Now.Date
                        });
                    }
                    
                    // Clearing the source first, as in goGetAgents, forces the view to redraw.
                    AccountsList.ItemsSource = null;
                    AccountsList.ItemsSource = groupList;
                }
        }

        private async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem;

            // A null SelectedItem gives a null listitem, and then no detail is shown.
            Views.ListItems listitem = item as Views.ListItems;
            if (listitem == null)
                return;


            // The selected item becomes the page's binding context before the detail popup opens.
            this.BindingContext = listitem;
            // AgencyDetail receives the selected item and is shown as a popup above this page.
            AgencyDetail AgencyLocator = new AgencyDetail(listitem);
            await Navigation.PushPopupAsync(AgencyLocator);
        }
            
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The handler is added on the first appearance only, so one closing of the popup
            // runs goGetAgents once.
            if (!countryHandlerAdded)
            countryPopup.Disappearing += async (sender2, e2) =>
            {
                // A null BindingContext means the popup closed without a choice, and then no load
                // starts.
                if (countryPopup.BindingContext != null)
                {
                    Views.ListItems listitem = (Views.ListItems)countryPopup.BindingContext;

                    // The chosen item's Extra2 becomes the country sent in RequestData.
                    oTransactionSummary.CountryID = listitem.Extra2;
                    goGetAgents();
                }
            };
            countryHandlerAdded = true;
            // The country popup opens on every appearance, so each return to this page asks for a
            // country again.
            await Navigation.PushPopupAsync(countryPopup);
        }


    }
}
