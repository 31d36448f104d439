using System;
using System.IO;
using System.Net;
using Jobs;
using litcore;
using litrunner;
using litsdk;
using Newtonsoft.Json;
using Xunit;

namespace tests
{
    public class RunnerHttpApiTests
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        static int port;

        /// <summary>
        /// Starts the API as the runner does, on a free port, and asks it with the query.
        /// </summary>
        static HttpApiData Ask(string query)
        {
            if (port == 0)
            {
                port = Ui.FreePort();
                HttpApiServer.SetLog = (id, text) => { };
                new HttpApiServer(port).Start();
                Directory.CreateDirectory(Path.Combine(Dir, "frs8d"));
                HttpApiServer.WatchProjectFiles();
            }
            using (var client = new WebClient())
            {
                return JsonConvert.DeserializeObject<HttpApiData>(client.DownloadString("http://127.0.0.1:" + port + "/" + query));
            }
        }

        [Fact]
        public void RefusesARequestWithoutAKnownJob()
        {
            Assert.Equal(403, Ask("").status);
            Assert.Equal((403, "nmeE2893c0baa"), (Ask("?nmeE2893c0bzz=99999").status, Ask("?nmeE2893c0bzz=99999").error));
        }

        [Fact]
        public void RunsAJobOnceAndAnswersItsReturnVariables()
        {
            RunnerBotTests.Hub();
            var job = JobManager.NewJob();
            job.JsonData = JsonConvert.SerializeObject(new Job { Project = "rt_api" });
            JobManager.Save(job);
            string file = Path.Combine(Dir, "frs8d", "rt_api.prj");
            File.Delete(file);
            string query = "?nmeE2893c0bzz=" + job.JobId + "&who=b%C3%B6b";
            HttpApiData answer = Ask(query);
            Assert.Equal((500, "nmeE2893c0beW" + file), (answer.status, answer.error));

            Func<string, Project> project = sql =>
            {
                Project p = RunnerBotTests.SqlProject(sql, new Variable { Name = "greeting" }, new Variable { Name = "who" });
                p.ReturnVars.Add("greeting");
                return p;
            };
            File.WriteAllText(file, project("select 'hello {$who}'").ToJson());
            answer = Ask(query);
            Assert.Equal((200, "hello böb"), (answer.status, (string)answer.data["greeting"]));

            // A changed project file is read again.
            File.WriteAllText(file, project("select 'bye {$who}'").ToJson());
            Assert.True(Ui.WaitUntil(() => (string)Ask(query).data["greeting"] == "bye böb"));
        }
    }
}
