// Stand-in for the site's sign-in service (its membership provider), which is not rebuilt. The
// users come from the provider's "users" attribute in web.config, as name:password:key entries
// separated by commas; each key is the user's fixed Guid (MembershipUser.ProviderUserKey). It
// validates passwords and answers users; nothing else of a membership service is offered.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.Security;

namespace SiteMembership
{
    public class ConfigMembershipProvider : MembershipProvider
    {
        readonly Dictionary<string, string[]> users = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        public override void Initialize(string name, NameValueCollection config)
        {
            foreach (string entry in (config["users"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Trim().Split(':');
                users[parts[0]] = parts;
            }
            config.Remove("users");
            base.Initialize(name, config);
        }

        public override bool ValidateUser(string username, string password)
        {
            string[] user;
            // User names match without regard to case and passwords exactly, in clear text; a
            // failed attempt is neither counted nor locks the user out, unlike
            // SqlMembershipProvider, which locks a user after MaxInvalidPasswordAttempts failures.
            return username != null && users.TryGetValue(username, out user) && user[1] == password;
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            string[] user;
            if (username == null || !users.TryGetValue(username, out user))
                return null;
            // Each call builds a new user with no e-mail or comment, all dates at their minimum
            // and the name as written in web.config rather than as asked; userIsOnline is ignored,
            // where SqlMembershipProvider would update the last-activity date.
            return new MembershipUser(Name, user[0], new Guid(user[2]), null, null, null, true, false,
                DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);
        }

        public override string ApplicationName { get; set; }
        public override bool EnablePasswordReset { get { return false; } }
        public override bool EnablePasswordRetrieval { get { return false; } }
        public override int MaxInvalidPasswordAttempts { get { return int.MaxValue; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
        public override int MinRequiredPasswordLength { get { return 0; } }
        public override int PasswordAttemptWindow { get { return 0; } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Clear; } }
        public override string PasswordStrengthRegularExpression { get { return ""; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return false; } }

        // The users are fixed by the configuration: the rest of a membership service is not offered.
        public override bool ChangePassword(string username, string oldPassword, string newPassword) { throw new NotSupportedException(); }
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
    }
}
