// Stand-in for the carrier's mobile and fibre account web services (a sign-in service that
// can't be had here). Each operation is a POST of form fields to /mobile/<Operation> or
// /mitenia/<Operation>, answered with a Response as JSON. Accounts come from accounts.json;
// PINs, reset mails and push registrations are printed on the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace AccountService
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Build(args, Console.Out).Run();
        }

        /// <summary>
        /// The service, with what it prints going to output. Settings: Accounts (the accounts
        /// file) and TwoFactorKeySeconds (how long a two-factor key lasts; else the file's).
        /// </summary>
        public static WebApplication Build(string[] args, TextWriter output)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            var file = app.Configuration["Accounts"] ?? Path.Combine(AppContext.BaseDirectory, "accounts.json");
            var accounts = JsonSerializer.Deserialize<AccountsFile>(File.ReadAllText(file));
            var lifetime = TimeSpan.FromSeconds(app.Configuration.GetValue("TwoFactorKeySeconds", accounts.TwoFactorKeySeconds));
            Map(app, new Accounts("mobile", "Mobile", "PhoneNumber", "phone number", accounts.Mobile, lifetime, output));
            Map(app, new Accounts("mitenia", "Mitenia", "Username", "username", accounts.Mitenia, lifetime, output));
            return app;
        }

        static void Map(WebApplication app, Accounts accounts)
        {
            void Operation(string name, Func<IFormCollection, Response> answer) =>
                app.MapPost("/" + accounts.Path + "/" + name, async (HttpRequest request) =>
                {
                    var form = await request.ReadFormAsync();
                    lock (accounts)
                        return Results.Json(answer(form));
                });

            var kind = accounts.Kind;
            var login = accounts.LoginField;
            Operation("Login" + kind + "User", f => accounts.Login(f[login], f["Password"]));
            Operation("Is" + kind + "TicketValid", f => accounts.CheckTicket(f["Ticket"], f[login]));
            Operation(kind + "TwoFactorAuth", f => accounts.TwoFactorAuth(f[login], f["TwoFactorKey"], f["PIN"]));
            Operation("Resend" + kind + "TwoFactorAuth", f => accounts.Resend(f[login], f["TwoFactorKey"]));
            Operation("Update" + kind + "Password", f => accounts.UpdatePassword(f["Ticket"], f[login], f["NewPassword"]));
            Operation("Reset" + kind + "Password", f => accounts.Reset(f[login]));
            if (kind == "Mobile")
            {
                Operation("SetAirShip", f => accounts.Push(f[login], f["Production"], true));
                Operation("ClearAirShip", f => accounts.Push(f[login], f["Production"], false));
            }
        }
    }

    public class AccountsFile
    {
        public int TwoFactorKeySeconds { get; set; }
        public List<Account> Mobile { get; set; }
        public List<Account> Mitenia { get; set; }
    }

    public class Account
    {
        public string Login { get; set; }
        public string Password { get; set; }
        public string LoginStatus { get; set; }
        public bool TwoFactor { get; set; }
    }

    public class Ticket
    {
        public string Value { get; set; } = "";
        public string TicketStatus { get; set; } = "Expired";
        public string LoginStatus { get; set; }
    }

    public class Response
    {
        public Ticket ticket { get; set; } = new Ticket();
        public string Message { get; set; } = "";
        public int Code { get; set; }
    }

    /// <summary>
    /// One service's accounts and what the calls so far have left: tickets, pending two-factor
    /// keys and push registrations.
    /// </summary>
    class Accounts
    {
        record PendingKey(string Login, string Pin, DateTime Lapses);

        readonly Dictionary<string, Account> accounts;
        readonly Dictionary<string, string> tickets = new Dictionary<string, string>();
        readonly Dictionary<string, PendingKey> keys = new Dictionary<string, PendingKey>();
        readonly HashSet<string> pushRegistrations = new HashSet<string>();
        readonly TimeSpan keyLifetime;
        readonly TextWriter output;
        readonly string loginName;

        public Accounts(string path, string kind, string loginField, string loginName, List<Account> accounts, TimeSpan keyLifetime, TextWriter output)
        {
            Path = path;
            Kind = kind;
            LoginField = loginField;
            this.loginName = loginName;
            this.accounts = accounts.ToDictionary(a => a.Login);
            this.keyLifetime = keyLifetime;
            this.output = output;
        }

        public string Path { get; }
        public string Kind { get; }
        public string LoginField { get; }

        static Response Fail(int code, string message) => new Response { Code = code, Message = message };

        void Print(string line)
        {
            lock (output)
            {
                output.WriteLine("[" + Path + "] " + line);
                output.Flush();
            }
        }

        public Response Login(string login, string password)
        {
            if (login == null || !accounts.TryGetValue(login, out var account) || account.Password != password)
                return Fail(1, "Invalid " + loginName + " or password");
            var response = new Response { Message = "OK" };
            response.ticket.LoginStatus = account.LoginStatus;
            if (account.LoginStatus == "FailedPasswordExpired")
                return response;
            response.ticket.TicketStatus = "Valid";
            response.ticket.Value = account.TwoFactor ? NewKey(login) : NewTicket(login);
            return response;
        }

        /// <summary>
        /// Tickets are never GUID-shaped, so the app tells them from two-factor keys.
        /// </summary>
        string NewTicket(string login)
        {
            var ticket = "tkt-" + Convert.ToHexString(RandomNumberGenerator.GetBytes(20));
            tickets[ticket] = login;
            return ticket;
        }

        string NewKey(string login)
        {
            var key = Guid.NewGuid().ToString();
            var pin = RandomNumberGenerator.GetInt32(0, 10000).ToString("D4");
            keys[key] = new PendingKey(login, pin, DateTime.UtcNow + keyLifetime);
            Print("Security code for " + login + ": " + pin);
            return key;
        }

        bool TicketFor(string ticket, string login) =>
            ticket != null && tickets.TryGetValue(ticket, out var owner) && owner == login;

        public Response CheckTicket(string ticket, string login) =>
            TicketFor(ticket, login) ? new Response { Message = "OK" } : Fail(1, "Invalid ticket");

        /// <summary>
        /// A key that lapsed answers 202; a wrong PIN keeps the key for another try.
        /// </summary>
        Response PendingFor(string login, string key, out PendingKey pending)
        {
            pending = null;
            if (key == null || !keys.TryGetValue(key, out pending) || pending.Login != login)
                return Fail(1, "Invalid security key");
            if (DateTime.UtcNow > pending.Lapses)
            {
                keys.Remove(key);
                return Fail(202, "Token Timeout");
            }
            return null;
        }

        public Response TwoFactorAuth(string login, string key, string pin)
        {
            var failure = PendingFor(login, key, out var pending);
            if (failure != null)
                return failure;
            if (pending.Pin != pin)
                return Fail(1, "Invalid security code");
            keys.Remove(key);
            var response = new Response { Message = "OK" };
            response.ticket.LoginStatus = accounts[login].LoginStatus;
            response.ticket.TicketStatus = "Valid";
            response.ticket.Value = NewTicket(login);
            return response;
        }

        public Response Resend(string login, string key)
        {
            var failure = PendingFor(login, key, out _);
            if (failure != null)
                return failure;
            keys.Remove(key);
            return new Response { Message = NewKey(login) };
        }

        public Response UpdatePassword(string ticket, string login, string newPassword)
        {
            if (!TicketFor(ticket, login))
                return Fail(1, "Invalid ticket");
            if (string.IsNullOrWhiteSpace(newPassword))
                return Fail(2, "Password Required");
            accounts[login].Password = newPassword;
            accounts[login].LoginStatus = "OK";
            Print("Password changed for " + login);
            return new Response { Message = "OK" };
        }

        public Response Reset(string login)
        {
            if (login == null || !accounts.ContainsKey(login))
                return Fail(1, "Unknown " + loginName);
            Print("Mail to the owner of " + login + ": follow the link in this mail to choose a new password.");
            return new Response { Message = "OK" };
        }

        public Response Push(string number, string production, bool register)
        {
            var environment = production == "True" ? "production" : "development";
            if (string.IsNullOrEmpty(number))
            {
                Print("Push removal with no number: nothing to remove");
                return Fail(1, "No number");
            }
            if (register)
                pushRegistrations.Add(number);
            else
                pushRegistrations.Remove(number);
            Print((register ? "Push registered: " : "Push removed: ") + number + " (" + environment + "); registered now: " + string.Join(", ", pushRegistrations.OrderBy(n => n)));
            return new Response { Message = "OK" };
        }
    }
}
