/*
 * Turns a relative adjustment from a control into a new setting value for a device, then pushes
 * that value to a local HTTP service. The control is named by a text prefix and comes with a
 * signed step. ApplyAdjustment reads the model number from GetVersion once, then walks a long
 * if/else-if chain of StartsWith tests on the action string. The first prefix that matches picks
 * one field of this.m_CtrlManager.m_CtrlData. That field is changed by the step and clamped to a
 * range, which for some settings depends on the model number or on other fields. The result is
 * sent as a GET request to localhost port 7080, carrying a command group, a sub-command, the value
 * and the active channel index. The shared m_CtrlData object is the only state kept between calls,
 * so each call builds on the value the previous call left behind.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Net.Http;
    using System.Timers;
    using Newtonsoft.Json;

    public partial class BdCamCtrlData
    {
        /// <summary>
        /// Adds diff to the one setting named by the prefix of actionParameter, bounds it and sends
        /// the result; nothing is returned. Matching is by prefix and is case-sensitive, so any
        /// text after the prefix is ignored. A string that matches no prefix does nothing beyond
        /// the GetVersion call. diff may be negative or zero; with zero, most branches simply clamp
        /// and re-send the current value. The field is written before the request is made, so the
        /// stored value stays changed even if the request fails.
        /// </summary>
        public void ApplyAdjustment(string actionParameter, int diff)
        {
            // Read once up front, and every model-dependent range below compares this number with
            // fixed values. The groups that recur are 4 to 9, 10 to 12 (with 11 sometimes handled
            // apart), 0 to 3, and the single models 3 and 4. Any other number falls into the
            // general range of each branch.
            Int32 deviceModelNumber = GetVersion();
            // The first matching test wins, so order matters wherever one string could begin with
            // another prefix. Each branch has the same shape: add diff, test the floor, test the
            // ceiling with else-if, then send.
            if (actionParameter.StartsWith("ECLevel"))
            {
                // The step is added before the model check, so both model arms below clamp the
                // same raw sum.
                this.m_CtrlManager.m_CtrlData.expCompLevel += diff;

                // Models 4 to 9 use the wide 0 to 255 scale and the ExtExposureCompLevel
                // sub-command. Example: a stored 250 with diff 10 gives 260, which is cut to 255
                // before sending.
                if (deviceModelNumber == 6 || deviceModelNumber == 7 || deviceModelNumber == 8 || deviceModelNumber == 9 || deviceModelNumber == 4 || deviceModelNumber == 5)
                {
                    if (this.m_CtrlManager.m_CtrlData.expCompLevel < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.expCompLevel = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.expCompLevel > 255)
                    {
                        this.m_CtrlManager.m_CtrlData.expCompLevel = 255;
                    }

                    // A new client is created for this single request and disposed after the
                    // try/catch; every branch below repeats this pattern.
                    var client = new HttpClient();

                    try
                    {
                        // The whole request, query string included, is placed in BaseAddress and
                        // then passed to GetAsync as the full address. The query carries cmd for
                        // the setting group, subcmd for the setting, value for the clamped number,
                        // and idx for the channel returned by Instance.GetActiveChannel() at the
                        // moment of sending.
                        client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=ExtExposureCompLevel&value=" + this.m_CtrlManager.m_CtrlData.expCompLevel + "&idx=" + Instance.GetActiveChannel());
                        // Asks for a JSON reply, but nothing in this method parses the body.
                        client.DefaultRequestHeaders.Accept.Add(
                            new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                        // Result blocks the calling thread until the server answers or the request
                        // fails. A failure surfaces as an exception, which the catch below
                        // discards. The HTTP status code is not checked, so an error reply leaves
                        // the method's outcome the same as a success.
                        var response = client.GetAsync(client.BaseAddress).Result;
                        // Starts reading the body, but the returned task is neither awaited nor
                        // used, so no later step depends on the reply text.
                        var returnString = response.Content.ReadAsStringAsync();
                    }
                    catch (Exception e) { }
                    // Reached on both paths, because the catch above swallows every exception. A
                    // failed send therefore leaves m_CtrlData holding the new value while the
                    // device may still hold the old one.
                    client.Dispose();
                }
                else
                {
                    // All other models use the narrow 0 to 14 scale. Example: a stored 14 with
                    // diff 1 gives 15, which is clamped back to 14, and 14 is sent again.
                    if (this.m_CtrlManager.m_CtrlData.expCompLevel < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.expCompLevel = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.expCompLevel > 14)
                    {
                        this.m_CtrlManager.m_CtrlData.expCompLevel = 14;
                    }

                    var client = new HttpClient();

                    try
                    {
                        // Same request shape as the arm above; only the sub-command name differs,
                        // ExposureCompLevel instead of ExtExposureCompLevel.
                        client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=ExposureCompLevel&value=" + this.m_CtrlManager.m_CtrlData.expCompLevel + "&idx=" + Instance.GetActiveChannel());
                        client.DefaultRequestHeaders.Accept.Add(
                            new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                        var response = client.GetAsync(client.BaseAddress).Result;
                        var returnString = response.Content.ReadAsStringAsync();
                    }
                    catch (Exception e) { }
                    client.Dispose();
                }
            }
            else if (actionParameter.StartsWith("SSLimit"))
            {
                // For models 10 to 12 the limit runs from 6 to 17. The addition sits inside each
                // arm, so either way the field changes exactly once. Example: 17 with diff 1 gives
                // 18, which is stored as 17.
                if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                {
                    this.m_CtrlManager.m_CtrlData.shutterLimit += diff;

                    if (this.m_CtrlManager.m_CtrlData.shutterLimit < 6)
                    {
                        this.m_CtrlManager.m_CtrlData.shutterLimit = 6;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.shutterLimit > 17)
                    {
                        this.m_CtrlManager.m_CtrlData.shutterLimit = 17;
                    }
                }
                else
                {
                    // Other models use 1 to 6. Example: 5 with diff 3 gives 8, which is stored as
                    // 6.
                    this.m_CtrlManager.m_CtrlData.shutterLimit += diff;

                    if (this.m_CtrlManager.m_CtrlData.shutterLimit < 1)
                    {
                        this.m_CtrlManager.m_CtrlData.shutterLimit = 1;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.shutterLimit > 6)
                    {
                        this.m_CtrlManager.m_CtrlData.shutterLimit = 6;
                    }
                }

                // Both model arms share this request, which sends the clamped shutterLimit under
                // SlowShutterLimit.
                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=SlowShutterLimit&value=" + this.m_CtrlManager.m_CtrlData.shutterLimit + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("AEResp"))
            {
                // AEResponse has one range for every model, 1 to 48. Example: a stored 1 with diff
                // -2 gives -1, which is raised to 1.
                this.m_CtrlManager.m_CtrlData.aeResponse += diff;

                if (this.m_CtrlManager.m_CtrlData.aeResponse < 1)
                {
                    this.m_CtrlManager.m_CtrlData.aeResponse = 1;
                }
                else if (this.m_CtrlManager.m_CtrlData.aeResponse > 48)
                {
                    this.m_CtrlManager.m_CtrlData.aeResponse = 48;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=AEResponse&value=" + this.m_CtrlManager.m_CtrlData.aeResponse + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("GLimit"))
            {
                // gainLimit is changed here without touching gainLevel. gainLevel is only bounded
                // by this limit when the GLevel branch runs, so lowering the limit affects the
                // level only at the next GLevel step.
                this.m_CtrlManager.m_CtrlData.gainLimit += diff;

                // Models 10 to 12 allow 4 to 13, and all others allow 4 to 15; only the ceiling
                // differs. Example: 15 with diff 1 on model 11 gives 16, which is stored as 13.
                if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                {
                    if (this.m_CtrlManager.m_CtrlData.gainLimit < 4)
                    {
                        this.m_CtrlManager.m_CtrlData.gainLimit = 4;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.gainLimit > 13)
                    {
                        this.m_CtrlManager.m_CtrlData.gainLimit = 13;
                    }
                }
                else
                {
                    if (this.m_CtrlManager.m_CtrlData.gainLimit < 4)
                    {
                        this.m_CtrlManager.m_CtrlData.gainLimit = 4;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.gainLimit > 15)
                    {
                        this.m_CtrlManager.m_CtrlData.gainLimit = 15;
                    }
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=GainLimit&value=" + this.m_CtrlManager.m_CtrlData.gainLimit + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("PPosition"))
            {
                // gainPosition is bounded 1 to 13 for every model and sent as GainPointPos.
                // Example: 13 with diff 2 gives 15, which is stored as 13.
                this.m_CtrlManager.m_CtrlData.gainPosition += diff;

                if (this.m_CtrlManager.m_CtrlData.gainPosition < 1)
                {
                    this.m_CtrlManager.m_CtrlData.gainPosition = 1;
                }
                else if (this.m_CtrlManager.m_CtrlData.gainPosition > 13)
                {
                    this.m_CtrlManager.m_CtrlData.gainPosition = 13;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=GainPointPos&value=" + this.m_CtrlManager.m_CtrlData.gainPosition + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("MaxSpeed"))
            {
                // maxSpeed stays within 20 to 33. Lowering it does not pull minSpeed down;
                // minSpeed is only compared with it when MinSpeed itself is stepped.
                this.m_CtrlManager.m_CtrlData.maxSpeed += diff;

                if (this.m_CtrlManager.m_CtrlData.maxSpeed < 20)
                {
                    this.m_CtrlManager.m_CtrlData.maxSpeed = 20;
                }
                else if (this.m_CtrlManager.m_CtrlData.maxSpeed > 33)
                {
                    this.m_CtrlManager.m_CtrlData.maxSpeed = 33;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=MaxSpeed&value=" + this.m_CtrlManager.m_CtrlData.maxSpeed + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("MinSpeed"))
            {
                // minSpeed has a fixed floor of 16 and a ceiling taken from the current maxSpeed.
                // The floor test runs first, so a value under 16 becomes 16 without being compared
                // with maxSpeed.
                this.m_CtrlManager.m_CtrlData.minSpeed += diff;

                if (this.m_CtrlManager.m_CtrlData.minSpeed < 16)
                {
                    this.m_CtrlManager.m_CtrlData.minSpeed = 16;
                }
                else if (this.m_CtrlManager.m_CtrlData.minSpeed > this.m_CtrlManager.m_CtrlData.maxSpeed)
                {
                    // Example: with maxSpeed 25, a minSpeed of 24 and diff 3 gives 27, which is
                    // stored as 25, so minSpeed never passes maxSpeed through this branch.
                    this.m_CtrlManager.m_CtrlData.minSpeed = this.m_CtrlManager.m_CtrlData.maxSpeed;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=MinSpeed&value=" + this.m_CtrlManager.m_CtrlData.minSpeed + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("ShSpeed"))
            {
                // Three ranges apply here: model 3 uses 5 to 21, models 10 to 12 use 6 to 33, and
                // every other model uses 0 to 21. The result is sent under the ShutterPosition
                // sub-command.
                this.m_CtrlManager.m_CtrlData.shutterSpeed += diff;

                if (deviceModelNumber == 3)
                {
                    if (this.m_CtrlManager.m_CtrlData.shutterSpeed < 5)
                    {
                        this.m_CtrlManager.m_CtrlData.shutterSpeed = 5;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.shutterSpeed > 21)
                    {
                        this.m_CtrlManager.m_CtrlData.shutterSpeed = 21;
                    }
                }
                else
                {
                    // Model 3 was handled above, so this test only sees the remaining models.
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (this.m_CtrlManager.m_CtrlData.shutterSpeed < 6)
                        {
                            this.m_CtrlManager.m_CtrlData.shutterSpeed = 6;
                        }
                        else if (this.m_CtrlManager.m_CtrlData.shutterSpeed > 33)
                        {
                            this.m_CtrlManager.m_CtrlData.shutterSpeed = 33;
                        }
                    }
                    else
                    {
                        // Example for the general range: 0 with diff -1 gives -1, which is stored
                        // as 0.
                        if (this.m_CtrlManager.m_CtrlData.shutterSpeed < 0)
                        {
                            this.m_CtrlManager.m_CtrlData.shutterSpeed = 0;
                        }
                        else if (this.m_CtrlManager.m_CtrlData.shutterSpeed > 21)
                        {
                            this.m_CtrlManager.m_CtrlData.shutterSpeed = 21;
                        }
                    }
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=ShutterPosition&value=" + this.m_CtrlManager.m_CtrlData.shutterSpeed + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("BrLevel"))
            {
                // The brightLevel range differs by model group. Several groups skip the values 1
                // to 4 and jump between 0 and 5; each arm below describes its case.
                this.m_CtrlManager.m_CtrlData.brightLevel += diff;

                if (deviceModelNumber == 6 || deviceModelNumber == 7 || deviceModelNumber == 8 || deviceModelNumber == 9 || deviceModelNumber == 4 || deviceModelNumber == 5)
                {
                    if (this.m_CtrlManager.m_CtrlData.brightLevel < 5)
                    {
                        // For models 4 to 9 the values 1 to 4 are skipped. Example: 5 with diff -1
                        // gives 4, and because diff is not positive it becomes 0. In the other
                        // direction, 0 with diff 1 gives 1, which becomes 5. A diff of 0 on a
                        // value below 5 yields 0.
                        this.m_CtrlManager.m_CtrlData.brightLevel = diff > 0 ? 5 : 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.brightLevel > 31)
                    {
                        // The ceiling for models 4 to 9 is 31.
                        this.m_CtrlManager.m_CtrlData.brightLevel = 31;
                    }
                }
                else
                {
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (deviceModelNumber == 11)
                        {
                            // Model 11 has a plain 5 to 37 range with no drop to 0, so 5 is its
                            // lowest value. Example: 5 with diff -1 gives 4, which is stored as 5.
                            if (this.m_CtrlManager.m_CtrlData.brightLevel < 5)
                            {
                                this.m_CtrlManager.m_CtrlData.brightLevel = 5;
                            }
                            else if (this.m_CtrlManager.m_CtrlData.brightLevel > 37)
                            {
                                this.m_CtrlManager.m_CtrlData.brightLevel = 37;
                            }
                        }
                        else
                        {
                            if (this.m_CtrlManager.m_CtrlData.brightLevel < 5)
                            {
                                // Models 10 and 12 use the same jump between 0 and 5 as models 4
                                // to 9, but their ceiling is 41.
                                this.m_CtrlManager.m_CtrlData.brightLevel = diff > 0 ? 5 : 0;
                            }
                            else if (this.m_CtrlManager.m_CtrlData.brightLevel > 41)
                            {
                                this.m_CtrlManager.m_CtrlData.brightLevel = 41;
                            }
                        }
                    }
                    else
                    {
                        if (this.m_CtrlManager.m_CtrlData.brightLevel < 0)
                        {
                            // Models outside 4 to 12 have a continuous range from 0 to 27.
                            this.m_CtrlManager.m_CtrlData.brightLevel = 0;
                        }
                        else if (this.m_CtrlManager.m_CtrlData.brightLevel > 27)
                        {
                            this.m_CtrlManager.m_CtrlData.brightLevel = 27;
                        }
                    }
                }

                var client = new HttpClient();

                try
                {
                    // Every model arm sends its result under the BrightLevel sub-command.
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=BrightLevel&value=" + this.m_CtrlManager.m_CtrlData.brightLevel + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();

            }
            else if (actionParameter.StartsWith("ILevel"))
            {
                this.m_CtrlManager.m_CtrlData.irisLevel += diff;

                if (deviceModelNumber == 6 || deviceModelNumber == 7 || deviceModelNumber == 8 || deviceModelNumber == 9 || deviceModelNumber == 4 || deviceModelNumber == 5)
                {
                    if (this.m_CtrlManager.m_CtrlData.irisLevel < 5)
                    {
                        // For models 4 to 9, anything under 5 becomes 4 whatever the sign of diff,
                        // so 4 is the lowest stored value. Example: 5 with diff -1 gives 4, and 4
                        // is kept. The ceiling is 17.
                        this.m_CtrlManager.m_CtrlData.irisLevel = 4;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.irisLevel > 17)
                    {
                        this.m_CtrlManager.m_CtrlData.irisLevel = 17;
                    }
                }
                else
                {
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        if (deviceModelNumber == 11)
                        {
                            if (this.m_CtrlManager.m_CtrlData.irisLevel < 5)
                            {
                                // Model 11 uses 5 to 25 with no drop below 5.
                                this.m_CtrlManager.m_CtrlData.irisLevel = 5;
                            }
                            else if (this.m_CtrlManager.m_CtrlData.irisLevel > 25)
                            {
                                this.m_CtrlManager.m_CtrlData.irisLevel = 25;
                            }
                        }
                        else
                        {
                            if (this.m_CtrlManager.m_CtrlData.irisLevel < 5)
                            {
                                // Models 10 and 12 drop to 0 when stepping down below 5 and jump
                                // to 5 when stepping up from below it. Example: 0 with diff 1
                                // gives 1, which is stored as 5. Their ceiling is 25.
                                this.m_CtrlManager.m_CtrlData.irisLevel = diff > 0 ? 5 : 0;
                            }
                            else if (this.m_CtrlManager.m_CtrlData.irisLevel > 25)
                            {
                                this.m_CtrlManager.m_CtrlData.irisLevel = 25;
                            }
                        }
                    }
                    else
                    {
                        if (this.m_CtrlManager.m_CtrlData.irisLevel < 0)
                        {
                            // Models outside 4 to 12 run from 0 to 13.
                            this.m_CtrlManager.m_CtrlData.irisLevel = 0;
                        }
                        else if (this.m_CtrlManager.m_CtrlData.irisLevel > 13)
                        {
                            this.m_CtrlManager.m_CtrlData.irisLevel = 13;
                        }
                    }
                }

                var client = new HttpClient();

                try
                {
                    // Every model arm sends its result as the Iris sub-command.
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=Iris&value=" + this.m_CtrlManager.m_CtrlData.irisLevel + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("GLevel"))
            {
                this.m_CtrlManager.m_CtrlData.gainLevel += diff;

                if (deviceModelNumber == 6 || deviceModelNumber == 7 || deviceModelNumber == 8 || deviceModelNumber == 9 || deviceModelNumber == 4 || deviceModelNumber == 5)
                {
                    // For models 4 to 9, gainLevel runs from 1 up to the stored gainLimit.
                    // Example: with gainLimit 10, a gainLevel of 9 and diff 3 gives 12, which is
                    // stored as 10.
                    if (this.m_CtrlManager.m_CtrlData.gainLevel < 1)
                    {
                        this.m_CtrlManager.m_CtrlData.gainLevel = 1;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.gainLevel > this.m_CtrlManager.m_CtrlData.gainLimit)
                    {
                        this.m_CtrlManager.m_CtrlData.gainLevel = this.m_CtrlManager.m_CtrlData.gainLimit;
                    }
                }
                else
                {
                    if (deviceModelNumber == 10 || deviceModelNumber == 11 || deviceModelNumber == 12)
                    {
                        // For models 10 to 12 the bound depends on expMode. These five exact,
                        // case-sensitive strings keep gainLimit as the ceiling, the same as for
                        // models 4 to 9.
                        if (this.m_CtrlManager.m_CtrlData.expMode == "FULL-AUTO" ||
                            this.m_CtrlManager.m_CtrlData.expMode == "MANUAL" ||
                            this.m_CtrlManager.m_CtrlData.expMode == "SHUTTER-PRI" ||
                            this.m_CtrlManager.m_CtrlData.expMode == "IRIS-PRI" ||
                            this.m_CtrlManager.m_CtrlData.expMode == "BRIGHT")
                        {
                            if (this.m_CtrlManager.m_CtrlData.gainLevel < 1)
                            {
                                this.m_CtrlManager.m_CtrlData.gainLevel = 1;
                            }
                            else if (this.m_CtrlManager.m_CtrlData.gainLevel > this.m_CtrlManager.m_CtrlData.gainLimit)
                            {
                                this.m_CtrlManager.m_CtrlData.gainLevel = this.m_CtrlManager.m_CtrlData.gainLimit;
                            }
                        }
                        else
                        {
                            // With any other expMode the ceiling comes from highSensitivity
                            // instead: 13 when it is "Off" and 17 when it is "On". If
                            // highSensitivity holds any other string, neither arm runs and the raw
                            // sum is sent unclamped.
                            if (this.m_CtrlManager.m_CtrlData.highSensitivity == "Off")
                            {
                                if (this.m_CtrlManager.m_CtrlData.gainLevel < 1)
                                {
                                    this.m_CtrlManager.m_CtrlData.gainLevel = 1;
                                }
                                else if (this.m_CtrlManager.m_CtrlData.gainLevel > 13)
                                {
                                    this.m_CtrlManager.m_CtrlData.gainLevel = 13;
                                }
                            }
                            else if (this.m_CtrlManager.m_CtrlData.highSensitivity == "On")
                            {
                                // Example with highSensitivity "On": 16 with diff 2 gives 18,
                                // which is stored as 17.
                                if (this.m_CtrlManager.m_CtrlData.gainLevel < 1)
                                {
                                    this.m_CtrlManager.m_CtrlData.gainLevel = 1;
                                }
                                else if (this.m_CtrlManager.m_CtrlData.gainLevel > 17)
                                {
                                    this.m_CtrlManager.m_CtrlData.gainLevel = 17;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (this.m_CtrlManager.m_CtrlData.gainLevel < 0)
                        {
                            // Models outside 4 to 12 use 0 to 15 regardless of mode or
                            // sensitivity.
                            this.m_CtrlManager.m_CtrlData.gainLevel = 0;
                        }
                        else if (this.m_CtrlManager.m_CtrlData.gainLevel > 15)
                        {
                            this.m_CtrlManager.m_CtrlData.gainLevel = 15;
                        }
                    }
                }

                var client = new HttpClient();

                try
                {
                    // Every arm sends its result under the Gain sub-command.
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=Gain&value=" + this.m_CtrlManager.m_CtrlData.gainLevel + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("OSpeed"))
            {
                // shutterSpeedOverwrite stays within 30 to 110 for every model and is sent as
                // ShSpeedOverwrite. Example: 30 with diff -5 gives 25, which is stored as 30.
                this.m_CtrlManager.m_CtrlData.shutterSpeedOverwrite += diff;

                if (this.m_CtrlManager.m_CtrlData.shutterSpeedOverwrite < 30)
                {
                    this.m_CtrlManager.m_CtrlData.shutterSpeedOverwrite = 30;
                }
                else if (this.m_CtrlManager.m_CtrlData.shutterSpeedOverwrite > 110)
                {
                    this.m_CtrlManager.m_CtrlData.shutterSpeedOverwrite = 110;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=exposure&subcmd=ShSpeedOverwrite&value=" + this.m_CtrlManager.m_CtrlData.shutterSpeedOverwrite + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("CRGain"))
            {
                // The whitebalance group starts here. camRedGain spans 0 to 255 and is sent as
                // WBRedGain.
                this.m_CtrlManager.m_CtrlData.camRedGain += diff;

                if (this.m_CtrlManager.m_CtrlData.camRedGain < 0)
                {
                    this.m_CtrlManager.m_CtrlData.camRedGain = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.camRedGain > 255)
                {
                    this.m_CtrlManager.m_CtrlData.camRedGain = 255;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=WBRedGain&value=" + this.m_CtrlManager.m_CtrlData.camRedGain + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("CBGain"))
            {
                // camBlueGain works like camRedGain: it spans 0 to 255 and is sent as WBBlueGain.
                this.m_CtrlManager.m_CtrlData.camBlueGain += diff;

                if (this.m_CtrlManager.m_CtrlData.camBlueGain < 0)
                {
                    this.m_CtrlManager.m_CtrlData.camBlueGain = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.camBlueGain > 255)
                {
                    this.m_CtrlManager.m_CtrlData.camBlueGain = 255;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=WBBlueGain&value=" + this.m_CtrlManager.m_CtrlData.camBlueGain + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("CTemp"))
            {
                // Only a diff of exactly 1 or -1 moves colorTemp, by 100 either way. Any other
                // diff, including 0 or 2, leaves it unchanged, yet the clamp and the request still
                // run and re-send the current value.
                if (diff == 1)
                {
                    this.m_CtrlManager.m_CtrlData.colorTemp += 100;
                }
                else if (diff == -1)
                {
                    this.m_CtrlManager.m_CtrlData.colorTemp -= 100;
                }

                // The bounds are 2800 to 6500. Example: 6500 with diff 1 becomes 6600, which is
                // cut to 6500.
                if (this.m_CtrlManager.m_CtrlData.colorTemp < 2800)
                {
                    this.m_CtrlManager.m_CtrlData.colorTemp = 2800;
                }
                else if (this.m_CtrlManager.m_CtrlData.colorTemp > 6500)
                {
                    this.m_CtrlManager.m_CtrlData.colorTemp = 6500;
                }
                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=ColorTemperature&value=" + this.m_CtrlManager.m_CtrlData.colorTemp + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("BG:"))
            {
                // The colon in this prefix means a string such as "BGain" does not match here,
                // even though this test comes before the BGain branch. BG, BR, GB, GR, RB and RG
                // all share the 0 to 198 range.
                this.m_CtrlManager.m_CtrlData.BG += diff;

                if (this.m_CtrlManager.m_CtrlData.BG < 0)
                {
                    this.m_CtrlManager.m_CtrlData.BG = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.BG > 198)
                {
                    this.m_CtrlManager.m_CtrlData.BG = 198;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=BG&value=" + this.m_CtrlManager.m_CtrlData.BG + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("BR:"))
            {
                // This test comes after BrLevel, but StartsWith is case-sensitive, so "BR:" and
                // "BrLevel" never catch each other's strings. The range is 0 to 198.
                this.m_CtrlManager.m_CtrlData.BR += diff;

                if (this.m_CtrlManager.m_CtrlData.BR < 0)
                {
                    this.m_CtrlManager.m_CtrlData.BR = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.BR > 198)
                {
                    this.m_CtrlManager.m_CtrlData.BR = 198;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=BR&value=" + this.m_CtrlManager.m_CtrlData.BR + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("GB:"))
            {
                // GB is bounded 0 to 198, like the other colon-terminated settings. Example: 198
                // with diff 1 stays 198.
                this.m_CtrlManager.m_CtrlData.GB += diff;

                if (this.m_CtrlManager.m_CtrlData.GB < 0)
                {
                    this.m_CtrlManager.m_CtrlData.GB = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.GB > 198)
                {
                    this.m_CtrlManager.m_CtrlData.GB = 198;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=GB&value=" + this.m_CtrlManager.m_CtrlData.GB + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("GR:"))
            {
                // GR follows the same 0 to 198 rule and is sent under its own sub-command name.
                this.m_CtrlManager.m_CtrlData.GR += diff;

                if (this.m_CtrlManager.m_CtrlData.GR < 0)
                {
                    this.m_CtrlManager.m_CtrlData.GR = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.GR > 198)
                {
                    this.m_CtrlManager.m_CtrlData.GR = 198;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=GR&value=" + this.m_CtrlManager.m_CtrlData.GR + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("RB:"))
            {
                // RB follows the same 0 to 198 rule.
                this.m_CtrlManager.m_CtrlData.RB += diff;

                if (this.m_CtrlManager.m_CtrlData.RB < 0)
                {
                    this.m_CtrlManager.m_CtrlData.RB = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.RB > 198)
                {
                    this.m_CtrlManager.m_CtrlData.RB = 198;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=RB&value=" + this.m_CtrlManager.m_CtrlData.RB + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("RG:"))
            {
                // The colon keeps "RGain" strings out of this branch, which is tested before
                // RGain. The range is 0 to 198.
                this.m_CtrlManager.m_CtrlData.RG += diff;

                if (this.m_CtrlManager.m_CtrlData.RG < 0)
                {
                    this.m_CtrlManager.m_CtrlData.RG = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.RG > 198)
                {
                    this.m_CtrlManager.m_CtrlData.RG = 198;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=RG&value=" + this.m_CtrlManager.m_CtrlData.RG + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("WB_Lvl"))
            {
                // wb_level spans 0 to 14 and is sent as the whitebalance Level sub-command. The
                // detail group reuses the name Level, but with a different cmd.
                this.m_CtrlManager.m_CtrlData.wb_level += diff;

                if (this.m_CtrlManager.m_CtrlData.wb_level < 0)
                {
                    this.m_CtrlManager.m_CtrlData.wb_level = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.wb_level > 14)
                {
                    this.m_CtrlManager.m_CtrlData.wb_level = 14;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=Level&value=" + this.m_CtrlManager.m_CtrlData.wb_level + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("WB_Off"))
            {
                // wb_offset spans 0 to 14 and is sent as WBOffset.
                this.m_CtrlManager.m_CtrlData.wb_offset += diff;

                if (this.m_CtrlManager.m_CtrlData.wb_offset < 0)
                {
                    this.m_CtrlManager.m_CtrlData.wb_offset = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.wb_offset > 14)
                {
                    this.m_CtrlManager.m_CtrlData.wb_offset = 14;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=WBOffset&value=" + this.m_CtrlManager.m_CtrlData.wb_offset + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Phase"))
            {
                // phase spans 0 to 14 within the whitebalance group.
                this.m_CtrlManager.m_CtrlData.phase += diff;

                if (this.m_CtrlManager.m_CtrlData.phase < 0)
                {
                    this.m_CtrlManager.m_CtrlData.phase = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.phase > 14)
                {
                    this.m_CtrlManager.m_CtrlData.phase = 14;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=Phase&value=" + this.m_CtrlManager.m_CtrlData.phase + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Speed"))
            {
                // Only strings that begin with "Speed" land here. MaxSpeed, MinSpeed, ShSpeed and
                // OSpeed, and the later PSpeed, TSpeed and ZSpeed, all begin with other letters.
                // speed is kept within 1 to 5.
                this.m_CtrlManager.m_CtrlData.speed += diff;

                if (this.m_CtrlManager.m_CtrlData.speed < 1)
                {
                    this.m_CtrlManager.m_CtrlData.speed = 1;
                }
                else if (this.m_CtrlManager.m_CtrlData.speed > 5)
                {
                    this.m_CtrlManager.m_CtrlData.speed = 5;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=whitebalance&subcmd=Speed&value=" + this.m_CtrlManager.m_CtrlData.speed + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("BGain"))
            {
                // The colourmatrix group begins here. All twelve gain and hue settings from BGain
                // to YHue use 0 to 64. Example: 64 with diff 1 gives 65, which is stored as 64.
                this.m_CtrlManager.m_CtrlData.blueGain += diff;

                if (this.m_CtrlManager.m_CtrlData.blueGain < 0)
                {
                    this.m_CtrlManager.m_CtrlData.blueGain = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.blueGain > 64)
                {
                    this.m_CtrlManager.m_CtrlData.blueGain = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=BlueGain&value=" + this.m_CtrlManager.m_CtrlData.blueGain + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("BHue"))
            {
                // blueHue spans 0 to 64 and is sent as BlueHue.
                this.m_CtrlManager.m_CtrlData.blueHue += diff;

                if (this.m_CtrlManager.m_CtrlData.blueHue < 0)
                {
                    this.m_CtrlManager.m_CtrlData.blueHue = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.blueHue > 64)
                {
                    this.m_CtrlManager.m_CtrlData.blueHue = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=BlueHue&value=" + this.m_CtrlManager.m_CtrlData.blueHue + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("CGain"))
            {
                // cyanGain uses the same 0 to 64 range. "CGain" does not begin with "CRGain" or
                // "CBGain", so those earlier tests never catch it.
                this.m_CtrlManager.m_CtrlData.cyanGain += diff;

                if (this.m_CtrlManager.m_CtrlData.cyanGain < 0)
                {
                    this.m_CtrlManager.m_CtrlData.cyanGain = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.cyanGain > 64)
                {
                    this.m_CtrlManager.m_CtrlData.cyanGain = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=CyanGain&value=" + this.m_CtrlManager.m_CtrlData.cyanGain + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("CHue"))
            {
                // cyanHue spans 0 to 64.
                this.m_CtrlManager.m_CtrlData.cyanHue += diff;

                if (this.m_CtrlManager.m_CtrlData.cyanHue < 0)
                {
                    this.m_CtrlManager.m_CtrlData.cyanHue = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.cyanHue > 64)
                {
                    this.m_CtrlManager.m_CtrlData.cyanHue = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=CyanHue&value=" + this.m_CtrlManager.m_CtrlData.cyanHue + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("GGain"))
            {
                // "GGain" does not begin with "GB:" or "GR:", so it reaches this branch. The range
                // is 0 to 64.
                this.m_CtrlManager.m_CtrlData.greenGain += diff;

                if (this.m_CtrlManager.m_CtrlData.greenGain < 0)
                {
                    this.m_CtrlManager.m_CtrlData.greenGain = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.greenGain > 64)
                {
                    this.m_CtrlManager.m_CtrlData.greenGain = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=GreenGain&value=" + this.m_CtrlManager.m_CtrlData.greenGain + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("GHue"))
            {
                // greenHue spans 0 to 64.
                this.m_CtrlManager.m_CtrlData.greenHue += diff;

                if (this.m_CtrlManager.m_CtrlData.greenHue < 0)
                {
                    this.m_CtrlManager.m_CtrlData.greenHue = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.greenHue > 64)
                {
                    this.m_CtrlManager.m_CtrlData.greenHue = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=GreenHue&value=" + this.m_CtrlManager.m_CtrlData.greenHue + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("MGain"))
            {
                // magGain spans 0 to 64 and is sent as MagentaGain.
                this.m_CtrlManager.m_CtrlData.magGain += diff;

                if (this.m_CtrlManager.m_CtrlData.magGain < 0)
                {
                    this.m_CtrlManager.m_CtrlData.magGain = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.magGain > 64)
                {
                    this.m_CtrlManager.m_CtrlData.magGain = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=MagentaGain&value=" + this.m_CtrlManager.m_CtrlData.magGain + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("MHue"))
            {
                // magHue spans 0 to 64 and is sent as MagentaHue.
                this.m_CtrlManager.m_CtrlData.magHue += diff;

                if (this.m_CtrlManager.m_CtrlData.magHue < 0)
                {
                    this.m_CtrlManager.m_CtrlData.magHue = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.magHue > 64)
                {
                    this.m_CtrlManager.m_CtrlData.magHue = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=MagentaHue&value=" + this.m_CtrlManager.m_CtrlData.magHue + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("RGain"))
            {
                // An "RGain" string begins with "RG" but not with "RG:", so it passes the earlier
                // RG: test and lands here. The range is 0 to 64.
                this.m_CtrlManager.m_CtrlData.redGain += diff;

                if (this.m_CtrlManager.m_CtrlData.redGain < 0)
                {
                    this.m_CtrlManager.m_CtrlData.redGain = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.redGain > 64)
                {
                    this.m_CtrlManager.m_CtrlData.redGain = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=RedGain&value=" + this.m_CtrlManager.m_CtrlData.redGain + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("RHue"))
            {
                // redHue spans 0 to 64.
                this.m_CtrlManager.m_CtrlData.redHue += diff;

                if (this.m_CtrlManager.m_CtrlData.redHue < 0)
                {
                    this.m_CtrlManager.m_CtrlData.redHue = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.redHue > 64)
                {
                    this.m_CtrlManager.m_CtrlData.redHue = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=RedHue&value=" + this.m_CtrlManager.m_CtrlData.redHue + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("YGain"))
            {
                // yellowGain spans 0 to 64.
                this.m_CtrlManager.m_CtrlData.yellowGain += diff;

                if (this.m_CtrlManager.m_CtrlData.yellowGain < 0)
                {
                    this.m_CtrlManager.m_CtrlData.yellowGain = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.yellowGain > 64)
                {
                    this.m_CtrlManager.m_CtrlData.yellowGain = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=YellowGain&value=" + this.m_CtrlManager.m_CtrlData.yellowGain + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("YHue"))
            {
                // yellowHue spans 0 to 64.
                this.m_CtrlManager.m_CtrlData.yellowHue += diff;

                if (this.m_CtrlManager.m_CtrlData.yellowHue < 0)
                {
                    this.m_CtrlManager.m_CtrlData.yellowHue = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.yellowHue > 64)
                {
                    this.m_CtrlManager.m_CtrlData.yellowHue = 64;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=YellowHue&value=" + this.m_CtrlManager.m_CtrlData.yellowHue + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("ECGain"))
            {
                // colourGain uses the wider 0 to 255 scale and the ExtColourGain sub-command.
                // "ECGain" does not begin with "ECLevel", so the first test in the chain never
                // catches it.
                this.m_CtrlManager.m_CtrlData.colourGain += diff;

                if (this.m_CtrlManager.m_CtrlData.colourGain < 0)
                {
                    this.m_CtrlManager.m_CtrlData.colourGain = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.colourGain > 255)
                {
                    this.m_CtrlManager.m_CtrlData.colourGain = 255;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=ExtColourGain&value=" + this.m_CtrlManager.m_CtrlData.colourGain + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("HPhase"))
            {
                // huePhase spans 0 to 255 and is sent as ExtHuePhase. Example: 0 with diff -3
                // gives -3, which is stored as 0.
                this.m_CtrlManager.m_CtrlData.huePhase += diff;

                if (this.m_CtrlManager.m_CtrlData.huePhase < 0)
                {
                    this.m_CtrlManager.m_CtrlData.huePhase = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.huePhase > 255)
                {
                    this.m_CtrlManager.m_CtrlData.huePhase = 255;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=colourmatrix&subcmd=ExtHuePhase&value=" + this.m_CtrlManager.m_CtrlData.huePhase + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("B'ness"))
            {
                // The prefix contains an apostrophe, which is matched literally. brightness spans
                // 0 to 6 and is sent under the advanced group.
                this.m_CtrlManager.m_CtrlData.brightness += diff;

                if (this.m_CtrlManager.m_CtrlData.brightness < 0)
                {
                    this.m_CtrlManager.m_CtrlData.brightness = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.brightness > 6)
                {
                    this.m_CtrlManager.m_CtrlData.brightness = 6;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=advanced&subcmd=Brightness&value=" + this.m_CtrlManager.m_CtrlData.brightness + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("BlkGamLvl"))
            {
                // The gamma group starts here. blkGamma spans 0 to 14 and is sent as BlackGamma.
                this.m_CtrlManager.m_CtrlData.blkGamma += diff;

                if (this.m_CtrlManager.m_CtrlData.blkGamma < 0)
                {
                    this.m_CtrlManager.m_CtrlData.blkGamma = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.blkGamma > 14)
                {
                    this.m_CtrlManager.m_CtrlData.blkGamma = 14;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=gamma&subcmd=BlackGamma&value=" + this.m_CtrlManager.m_CtrlData.blkGamma + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Bl_Level"))
            {
                // blackLevel spans 0 to 96. Example: 90 with diff 10 gives 100, which is stored as
                // 96.
                this.m_CtrlManager.m_CtrlData.blackLevel += diff;

                if (this.m_CtrlManager.m_CtrlData.blackLevel < 0)
                {
                    this.m_CtrlManager.m_CtrlData.blackLevel = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.blackLevel > 96)
                {
                    this.m_CtrlManager.m_CtrlData.blackLevel = 96;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=gamma&subcmd=BlackLevel&value=" + this.m_CtrlManager.m_CtrlData.blackLevel + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Effect"))
            {
                // effect spans 0 to 6.
                this.m_CtrlManager.m_CtrlData.effect += diff;

                if (this.m_CtrlManager.m_CtrlData.effect < 0)
                {
                    this.m_CtrlManager.m_CtrlData.effect = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.effect > 6)
                {
                    this.m_CtrlManager.m_CtrlData.effect = 6;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=gamma&subcmd=Effect&value=" + this.m_CtrlManager.m_CtrlData.effect + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Gam_Lvl"))
            {
                // lvl spans 0 to 14 and is sent with a lowercase level sub-command.
                this.m_CtrlManager.m_CtrlData.lvl += diff;

                if (this.m_CtrlManager.m_CtrlData.lvl < 0)
                {
                    this.m_CtrlManager.m_CtrlData.lvl = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.lvl > 14)
                {
                    this.m_CtrlManager.m_CtrlData.lvl = 14;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=gamma&subcmd=level&value=" + this.m_CtrlManager.m_CtrlData.lvl + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Gam_Off"))
            {
                // offset spans 0 to 128.
                this.m_CtrlManager.m_CtrlData.offset += diff;

                if (this.m_CtrlManager.m_CtrlData.offset < 0)
                {
                    this.m_CtrlManager.m_CtrlData.offset = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.offset > 128)
                {
                    this.m_CtrlManager.m_CtrlData.offset = 128;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=gamma&subcmd=Offset&value=" + this.m_CtrlManager.m_CtrlData.offset + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Pattern"))
            {
                // pattern runs from 0 to 51, and reaching either end also resets patternFine: to 1
                // at the low end and to 2 at the high end. Inside the range, patternFine is left
                // alone. Only pattern is sent here, so a reset patternFine reaches the service
                // only with the next Fine step.
                this.m_CtrlManager.m_CtrlData.pattern += diff;

                if (this.m_CtrlManager.m_CtrlData.pattern <= 0)
                {
                    this.m_CtrlManager.m_CtrlData.pattern = 0;
                    // The tests use <= and >=, so landing exactly on 0 or 51 also resets
                    // patternFine. Example: pattern 1 with diff -1 gives 0, and patternFine
                    // becomes 1.
                    this.m_CtrlManager.m_CtrlData.patternFine = 1;
                }
                else if (this.m_CtrlManager.m_CtrlData.pattern >= 51)
                {
                    this.m_CtrlManager.m_CtrlData.pattern = 51;
                    this.m_CtrlManager.m_CtrlData.patternFine = 2;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=gamma&subcmd=Pattern&value=" + this.m_CtrlManager.m_CtrlData.pattern + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Fine"))
            {
                // The range of patternFine depends on the current pattern: 0 to 2 at pattern 51, 1
                // to 9 at pattern 0, and 0 to 9 otherwise. Example: at pattern 51, a patternFine
                // of 2 with diff 1 gives 3, which is stored as 2.
                this.m_CtrlManager.m_CtrlData.patternFine += diff;

                if (this.m_CtrlManager.m_CtrlData.pattern == 51)
                {
                    if (this.m_CtrlManager.m_CtrlData.patternFine < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.patternFine = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.patternFine > 2)
                    {
                        this.m_CtrlManager.m_CtrlData.patternFine = 2;
                    }
                }
                else if (this.m_CtrlManager.m_CtrlData.pattern == 0)
                {
                    if (this.m_CtrlManager.m_CtrlData.patternFine < 1)
                    {
                        this.m_CtrlManager.m_CtrlData.patternFine = 1;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.patternFine > 9)
                    {
                        this.m_CtrlManager.m_CtrlData.patternFine = 9;
                    }
                }
                else
                {
                    if (this.m_CtrlManager.m_CtrlData.patternFine < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.patternFine = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.patternFine > 9)
                    {
                        this.m_CtrlManager.m_CtrlData.patternFine = 9;
                    }
                }

                var client = new HttpClient();

                try
                {
                    // Only patternFine is sent, as PatternFine; pattern itself is not re-sent.
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=gamma&subcmd=PatternFine&value=" + this.m_CtrlManager.m_CtrlData.patternFine + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Crisp"))
            {
                // The detail group starts here. crispening spans 0 to 7.
                this.m_CtrlManager.m_CtrlData.crispening += diff;

                if (this.m_CtrlManager.m_CtrlData.crispening < 0)
                {
                    this.m_CtrlManager.m_CtrlData.crispening = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.crispening > 7)
                {
                    this.m_CtrlManager.m_CtrlData.crispening = 7;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=detail&subcmd=Crispening&value=" + this.m_CtrlManager.m_CtrlData.crispening + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("HDetail"))
            {
                // highDetail spans 0 to 4 and is sent as HighlightDetail.
                this.m_CtrlManager.m_CtrlData.highDetail += diff;

                if (this.m_CtrlManager.m_CtrlData.highDetail < 0)
                {
                    this.m_CtrlManager.m_CtrlData.highDetail = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.highDetail > 4)
                {
                    this.m_CtrlManager.m_CtrlData.highDetail = 4;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=detail&subcmd=HighlightDetail&value=" + this.m_CtrlManager.m_CtrlData.highDetail + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("HvBal"))
            {
                // hvBalance has a floor of 5 rather than 0 and a ceiling of 9. Example: 5 with
                // diff -1 gives 4, which is stored as 5.
                this.m_CtrlManager.m_CtrlData.hvBalance += diff;

                if (this.m_CtrlManager.m_CtrlData.hvBalance < 5)
                {
                    this.m_CtrlManager.m_CtrlData.hvBalance = 5;
                }
                else if (this.m_CtrlManager.m_CtrlData.hvBalance > 9)
                {
                    this.m_CtrlManager.m_CtrlData.hvBalance = 9;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=detail&subcmd=HVBalance&value=" + this.m_CtrlManager.m_CtrlData.hvBalance + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Limit"))
            {
                // limit spans 0 to 7. The earlier GLimit and SSLimit tests begin with other
                // letters, so they never catch "Limit".
                this.m_CtrlManager.m_CtrlData.limit += diff;

                if (this.m_CtrlManager.m_CtrlData.limit < 0)
                {
                    this.m_CtrlManager.m_CtrlData.limit = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.limit > 7)
                {
                    this.m_CtrlManager.m_CtrlData.limit = 7;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=detail&subcmd=Limit&value=" + this.m_CtrlManager.m_CtrlData.limit + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("SupLow"))
            {
                // superLow spans 0 to 7 and is sent as SuperLow.
                this.m_CtrlManager.m_CtrlData.superLow += diff;

                if (this.m_CtrlManager.m_CtrlData.superLow < 0)
                {
                    this.m_CtrlManager.m_CtrlData.superLow = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.superLow > 7)
                {
                    this.m_CtrlManager.m_CtrlData.superLow = 7;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=detail&subcmd=SuperLow&value=" + this.m_CtrlManager.m_CtrlData.superLow + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("DetLvl"))
            {
                // detailLevel spans 0 to 15 and is sent as Level under the detail group.
                this.m_CtrlManager.m_CtrlData.detailLevel += diff;

                if (this.m_CtrlManager.m_CtrlData.detailLevel < 0)
                {
                    this.m_CtrlManager.m_CtrlData.detailLevel = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.detailLevel > 15)
                {
                    this.m_CtrlManager.m_CtrlData.detailLevel = 15;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=detail&subcmd=Level&value=" + this.m_CtrlManager.m_CtrlData.detailLevel + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Sat"))
            {
                // The picture group starts here. Any string beginning with "Sat" lands here;
                // saturation spans 0 to 15 and is sent as the Colour sub-command.
                this.m_CtrlManager.m_CtrlData.saturation += diff;

                if (this.m_CtrlManager.m_CtrlData.saturation < 0)
                {
                    this.m_CtrlManager.m_CtrlData.saturation = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.saturation > 15)
                {
                    this.m_CtrlManager.m_CtrlData.saturation = 15;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=picture&subcmd=Colour&value=" + this.m_CtrlManager.m_CtrlData.saturation + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Hue"))
            {
                // hue spans 0 to 15.
                this.m_CtrlManager.m_CtrlData.hue += diff;

                if (this.m_CtrlManager.m_CtrlData.hue < 0)
                {
                    this.m_CtrlManager.m_CtrlData.hue = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.hue > 15)
                {
                    this.m_CtrlManager.m_CtrlData.hue = 15;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=picture&subcmd=Hue&value=" + this.m_CtrlManager.m_CtrlData.hue + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("HCMask"))
            {
                this.m_CtrlManager.m_CtrlData.highlightMask += diff;

                // Model 4 allows only 0 to 3, and every other model allows 0 to 15. The result is
                // sent as HLCMask.
                if (deviceModelNumber == 4)
                {
                    if (this.m_CtrlManager.m_CtrlData.highlightMask < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.highlightMask = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.highlightMask > 3)
                    {
                        this.m_CtrlManager.m_CtrlData.highlightMask = 3;
                    }
                }
                else
                {
                    if (this.m_CtrlManager.m_CtrlData.highlightMask < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.highlightMask = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.highlightMask > 15)
                    {
                        this.m_CtrlManager.m_CtrlData.highlightMask = 15;
                    }
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=picture&subcmd=HLCMask&value=" + this.m_CtrlManager.m_CtrlData.highlightMask + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Contrast"))
            {
                this.m_CtrlManager.m_CtrlData.contrast += diff;

                // Contrast reverses the model-4 pattern of the mask above: model 4 gets the wide 0
                // to 255 scale, while other models get 0 to 15.
                if (deviceModelNumber == 4)
                {
                    if (this.m_CtrlManager.m_CtrlData.contrast < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.contrast = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.contrast > 255)
                    {
                        this.m_CtrlManager.m_CtrlData.contrast = 255;
                    }
                }
                else
                {
                    if (this.m_CtrlManager.m_CtrlData.contrast < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.contrast = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.contrast > 15)
                    {
                        this.m_CtrlManager.m_CtrlData.contrast = 15;
                    }
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=picture&subcmd=Contrast&value=" + this.m_CtrlManager.m_CtrlData.contrast + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Pic_Gamma"))
            {
                this.m_CtrlManager.m_CtrlData.gamma += diff;

                // Models 0 to 3 choose among 0 to 4, and all other models only between 0 and 1.
                // Example: 1 with diff 1 on model 5 gives 2, which is stored as 1.
                if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                {
                    if (this.m_CtrlManager.m_CtrlData.gamma < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.gamma = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.gamma > 4)
                    {
                        this.m_CtrlManager.m_CtrlData.gamma = 4;
                    }
                }
                else
                {
                    if (this.m_CtrlManager.m_CtrlData.gamma < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.gamma = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.gamma > 1)
                    {
                        this.m_CtrlManager.m_CtrlData.gamma = 1;
                    }
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=picture&subcmd=Gamma&value=" + this.m_CtrlManager.m_CtrlData.gamma + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("S'ness"))
            {
                this.m_CtrlManager.m_CtrlData.sharpness += diff;

                // For sharpness, models 0 to 3 use 0 to 15 and all other models use 0 to 255.
                if (deviceModelNumber == 0 || deviceModelNumber == 1 || deviceModelNumber == 2 || deviceModelNumber == 3)
                {
                    if (this.m_CtrlManager.m_CtrlData.sharpness < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.sharpness = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.sharpness > 15)
                    {
                        this.m_CtrlManager.m_CtrlData.sharpness = 15;
                    }
                }
                else
                {
                    if (this.m_CtrlManager.m_CtrlData.sharpness < 0)
                    {
                        this.m_CtrlManager.m_CtrlData.sharpness = 0;
                    }
                    else if (this.m_CtrlManager.m_CtrlData.sharpness > 255)
                    {
                        this.m_CtrlManager.m_CtrlData.sharpness = 255;
                    }
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=picture&subcmd=Sharpness&value=" + this.m_CtrlManager.m_CtrlData.sharpness + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("NRed"))
            {
                // NR spans 0 to 5 and is sent as NoiseReduction.
                this.m_CtrlManager.m_CtrlData.NR += diff;

                if (this.m_CtrlManager.m_CtrlData.NR < 0)
                {
                    this.m_CtrlManager.m_CtrlData.NR = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.NR > 5)
                {
                    this.m_CtrlManager.m_CtrlData.NR = 5;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=picture&subcmd=NoiseReduction&value=" + this.m_CtrlManager.m_CtrlData.NR + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("WDR"))
            {
                // WDR spans 0 to 6 and is sent as WideDynamicRange.
                this.m_CtrlManager.m_CtrlData.WDR += diff;

                if (this.m_CtrlManager.m_CtrlData.WDR < 0)
                {
                    this.m_CtrlManager.m_CtrlData.WDR = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.WDR > 6)
                {
                    this.m_CtrlManager.m_CtrlData.WDR = 6;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=picture&subcmd=WideDynamicRange&value=" + this.m_CtrlManager.m_CtrlData.WDR + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("3D-NR"))
            {
                // The prefix begins with a digit and a hyphen, matched literally. threeDR spans 0
                // to 5 and is sent as 3DNR.
                this.m_CtrlManager.m_CtrlData.threeDR += diff;

                if (this.m_CtrlManager.m_CtrlData.threeDR < 0)
                {
                    this.m_CtrlManager.m_CtrlData.threeDR = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.threeDR > 5)
                {
                    this.m_CtrlManager.m_CtrlData.threeDR = 5;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=picture&subcmd=3DNR&value=" + this.m_CtrlManager.m_CtrlData.threeDR + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("2D-NR"))
            {
                // twoDR spans 0 to 5 and is sent as 2DNR.
                this.m_CtrlManager.m_CtrlData.twoDR += diff;

                if (this.m_CtrlManager.m_CtrlData.twoDR < 0)
                {
                    this.m_CtrlManager.m_CtrlData.twoDR = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.twoDR > 5)
                {
                    this.m_CtrlManager.m_CtrlData.twoDR = 5;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=picture&subcmd=2DNR&value=" + this.m_CtrlManager.m_CtrlData.twoDR + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("PSpeed"))
            {
                // The ptz group starts here. panSpeed has a floor of 5 and a ceiling of 100.
                // Example: 98 with diff 5 gives 103, which is stored as 100.
                this.m_CtrlManager.m_CtrlData.panSpeed += diff;

                if (this.m_CtrlManager.m_CtrlData.panSpeed < 5)
                {
                    this.m_CtrlManager.m_CtrlData.panSpeed = 5;
                }
                else if (this.m_CtrlManager.m_CtrlData.panSpeed > 100)
                {
                    this.m_CtrlManager.m_CtrlData.panSpeed = 100;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=ptz&subcmd=panspeed&value=" + this.m_CtrlManager.m_CtrlData.panSpeed + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("TSpeed"))
            {
                // tiltSpeed uses the same 5 to 100 range as panSpeed.
                this.m_CtrlManager.m_CtrlData.tiltSpeed += diff;

                if (this.m_CtrlManager.m_CtrlData.tiltSpeed < 5)
                {
                    this.m_CtrlManager.m_CtrlData.tiltSpeed = 5;
                }
                else if (this.m_CtrlManager.m_CtrlData.tiltSpeed > 100)
                {
                    this.m_CtrlManager.m_CtrlData.tiltSpeed = 100;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=ptz&subcmd=tiltspeed&value=" + this.m_CtrlManager.m_CtrlData.tiltSpeed + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("ZSpeed"))
            {
                // zoomSpeed spans 0 to 14.
                this.m_CtrlManager.m_CtrlData.zoomSpeed += diff;

                if (this.m_CtrlManager.m_CtrlData.zoomSpeed < 0)
                {
                    this.m_CtrlManager.m_CtrlData.zoomSpeed = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.zoomSpeed > 14)
                {
                    this.m_CtrlManager.m_CtrlData.zoomSpeed = 14;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=ptz&subcmd=zoomspeed&value=" + this.m_CtrlManager.m_CtrlData.zoomSpeed + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("XCoord"))
            {
                // The tracking group starts here. xCoord spans 0 to 640. Example: 635 with diff 10
                // gives 645, which is stored as 640.
                this.m_CtrlManager.m_CtrlData.xCoord += diff;

                if (this.m_CtrlManager.m_CtrlData.xCoord < 0)
                {
                    this.m_CtrlManager.m_CtrlData.xCoord = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.xCoord > 640)
                {
                    this.m_CtrlManager.m_CtrlData.xCoord = 640;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=tracking&subcmd=trackingxcoord&value=" + this.m_CtrlManager.m_CtrlData.xCoord + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("YCoord"))
            {
                // yCoord spans 0 to 320, half the width allowed for xCoord.
                this.m_CtrlManager.m_CtrlData.yCoord += diff;

                if (this.m_CtrlManager.m_CtrlData.yCoord < 0)
                {
                    this.m_CtrlManager.m_CtrlData.yCoord = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.yCoord > 320)
                {
                    this.m_CtrlManager.m_CtrlData.yCoord = 320;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=tracking&subcmd=trackingycoord&value=" + this.m_CtrlManager.m_CtrlData.yCoord + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("Tr_Gam"))
            {
                // gamma_tracking spans 1 to 10 and is sent as trackinggamma.
                this.m_CtrlManager.m_CtrlData.gamma_tracking += diff;

                if (this.m_CtrlManager.m_CtrlData.gamma_tracking < 1)
                {
                    this.m_CtrlManager.m_CtrlData.gamma_tracking = 1;
                }
                else if (this.m_CtrlManager.m_CtrlData.gamma_tracking > 10)
                {
                    this.m_CtrlManager.m_CtrlData.gamma_tracking = 10;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=tracking&subcmd=trackinggamma&value=" + this.m_CtrlManager.m_CtrlData.gamma_tracking + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("HErr"))
            {
                // hminError spans 1 to 10.
                this.m_CtrlManager.m_CtrlData.hminError += diff;

                if (this.m_CtrlManager.m_CtrlData.hminError < 1)
                {
                    this.m_CtrlManager.m_CtrlData.hminError = 1;
                }
                else if (this.m_CtrlManager.m_CtrlData.hminError > 10)
                {
                    this.m_CtrlManager.m_CtrlData.hminError = 10;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=tracking&subcmd=hminerror&value=" + this.m_CtrlManager.m_CtrlData.hminError + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("VErr"))
            {
                // vminError spans 1 to 10, the same as hminError.
                this.m_CtrlManager.m_CtrlData.vminError += diff;

                if (this.m_CtrlManager.m_CtrlData.vminError < 1)
                {
                    this.m_CtrlManager.m_CtrlData.vminError = 1;
                }
                else if (this.m_CtrlManager.m_CtrlData.vminError > 10)
                {
                    this.m_CtrlManager.m_CtrlData.vminError = 10;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=tracking&subcmd=vminerror&value=" + this.m_CtrlManager.m_CtrlData.vminError + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
            else if (actionParameter.StartsWith("ZValue"))
            {
                // This is the last test in the chain: zoomValue_tracking spans 0 to 10. A string
                // that matches none of the prefixes leaves m_CtrlData unchanged and sends no
                // request.
                this.m_CtrlManager.m_CtrlData.zoomValue_tracking += diff;

                if (this.m_CtrlManager.m_CtrlData.zoomValue_tracking < 0)
                {
                    this.m_CtrlManager.m_CtrlData.zoomValue_tracking = 0;
                }
                else if (this.m_CtrlManager.m_CtrlData.zoomValue_tracking > 10)
                {
                    this.m_CtrlManager.m_CtrlData.zoomValue_tracking = 10;
                }

                var client = new HttpClient();

                try
                {
                    client.BaseAddress = new Uri($"http://localhost:7080/?cmd=tracking&subcmd=zoomvalue&value=" + this.m_CtrlManager.m_CtrlData.zoomValue_tracking + "&idx=" + Instance.GetActiveChannel());
                    client.DefaultRequestHeaders.Accept.Add(
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue($"application/json"));
                    var response = client.GetAsync(client.BaseAddress).Result;
                    var returnString = response.Content.ReadAsStringAsync();
                }
                catch (Exception e) { }
                client.Dispose();
            }
        }
    }
}
