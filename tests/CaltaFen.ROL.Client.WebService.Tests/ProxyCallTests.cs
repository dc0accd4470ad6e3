/*
 * Tests the SOAP client proxies against a SoapListener whose handler sees the SOAPAction and the
 * raw request XML and returns a response body. Arg pulls an argument's text out of the request so
 * the handler can echo it back, which proves the proxy serialized it. The three tests cover a
 * synchronous call, an async call with its completed event, and a sweep that builds every proxy
 * type in the assembly and calls one method on each.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CaltaFen.ROL.Client.Webservice.FormService;
using CaltaFen.ROL.Client.Webservice.TableAuthService;
using TableAuthParam = CaltaFen.ROL.Client.Webservice.TableAuthService.ParamObject;
using System.Web.Services.Protocols;
using Xunit;

namespace CaltaFen.ROL.Client.WebService.Tests
{
    public class ProxyCallTests
    {
        private static string Arg(string request, string name)
        {
            // Matches only an element written without attributes or prefix, as <name>text</name>;
            // on no match Groups[1].Value is empty, so it returns "".
            return Regex.Match(request, "<" + name + ">([^<]*)</" + name + ">").Groups[1].Value;
        }

        [Fact]
        public void QueryTableAuthDefineByIdSendsTheIdAndReadsTheDefinition()
        {
            string action = null;
            using (var server = new SoapListener((soapAction, request) =>
            {
                action = soapAction;
                // tableAuthDefineId is echoed into TableID and UserRing into ServerCode, so the
                // later asserts on 42 and "ring1" show that both went out in the request.
                return "<QueryTableAuthDefineByIdResponse xmlns=\"http://ROL.CaltaFen.com.cn\"><QueryTableAuthDefineByIdResult>" +
                       "<TableID>" + Arg(request, "tableAuthDefineId") + "</TableID><AuthMode>ta_RowAuth</AuthMode>" +
                       "<AuthDeriveFieldsStr>3,4</AuthDeriveFieldsStr><UpdateTime>2020-01-02T03:04:05</UpdateTime>" +
                       "<ServerCode>" + Arg(request, "UserRing") + "</ServerCode>" +
                       "</QueryTableAuthDefineByIdResult></QueryTableAuthDefineByIdResponse>";
            }))
            {
                var proxy = new TableAuthService { Url = server.BaseUrl + "webservice/TableAuthService.asmx" };
                TableAuthorityDefine def = proxy.QueryTableAuthDefineById(new TableAuthParam { UserRing = "ring1" }, 42);

                // The SOAPAction is the service namespace, a slash and the method name.
                Assert.Equal("http://ROL.CaltaFen.com.cn/QueryTableAuthDefineById", action);
                Assert.Equal(42, def.TableID);
                Assert.Equal(TableAuthMode.ta_RowAuth, def.AuthMode);
                Assert.Equal("3,4", def.AuthDeriveFieldsStr);
                Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), def.UpdateTime);
                Assert.Equal("ring1", def.ServerCode);
            }
        }

        [Fact]
        public async Task DeleteDataLinkDefineAsyncRaisesItsCompletedEventWithTheResult()
        {
            // The wrapper elements use a different namespace from the result's fields, and the
            // assertions show that the proxy still reads HasErr and ErrMessage.
            using (var server = new SoapListener((soapAction, request) =>
                "<DeleteDataLinkDefineResponse xmlns=\"http://ROL.example\"><DeleteDataLinkDefineResult xmlns:t=\"http://ROL.CaltaFen.com.cn\">" +
                "<t:HasErr>true</t:HasErr><t:ErrMessage>link " + Arg(request, "dataLinkId") + " is in use</t:ErrMessage>" +
                "</DeleteDataLinkDefineResult></DeleteDataLinkDefineResponse>"))
            {
                var proxy = new FormService { Url = server.BaseUrl + "webservice/FormService.asmx" };
                // Running continuations asynchronously keeps the awaiting test from resuming on
                // the thread that raises the event.
                var done = new TaskCompletionSource<DeleteDataLinkDefineCompletedEventArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
                proxy.DeleteDataLinkDefineCompleted += (sender, e) => done.TrySetResult(e);

                proxy.DeleteDataLinkDefineAsync(9, "state");

                // If the event never fires, WhenAny returns the 20-second delay and Assert.Same
                // fails instead of hanging the test.
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(20))));
                var args = done.Task.Result;
                Assert.Null(args.Error);
                Assert.Equal("state", args.UserState);
                Assert.True(args.Result.HasErr);
                Assert.Equal("link 9 is in use", args.Result.ErrMessage);
            }
        }

        [Fact]
        public void EveryProxyReflectsItsTypesAndCompletesACall()
        {
            using (var server = new SoapListener((soapAction, request) =>
            {
                // Builds an empty response named after the method in the action's namespace; for
                // example, ".../QueryTableAuthDefineById" gives <QueryTableAuthDefineByIdResponse
                // xmlns="..."/>.
                int slash = soapAction.LastIndexOf('/');
                return "<" + soapAction.Substring(slash + 1) + "Response xmlns=\"" + soapAction.Substring(0, slash) + "\"/>";
            }))
            {
                var proxies = typeof(TableAuthService).Assembly.GetTypes()
                    .Where(t => typeof(SoapHttpClientProtocol).IsAssignableFrom(t)).ToList();
                // The count is fixed at 11, so adding or removing a proxy class fails here.
                Assert.Equal(11, proxies.Count);
                foreach (Type type in proxies)
                {
                    // Building the proxy reflects every data class and enum its methods carry.
                    var proxy = (SoapHttpClientProtocol)Activator.CreateInstance(type);
                    proxy.Url = server.BaseUrl + type.Name + ".asmx";
                    // Takes the SOAP method with the fewest parameters and passes default values
                    // for value types and null for others; a failing call throws from Invoke and
                    // fails the test.
                    MethodInfo call = type.GetMethods()
                        .Where(m => m.IsDefined(typeof(SoapDocumentMethodAttribute), false))
                        .OrderBy(m => m.GetParameters().Length).First();
                    object[] args = call.GetParameters()
                        .Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
                    call.Invoke(proxy, args);
                }
            }
        }
    }
}
