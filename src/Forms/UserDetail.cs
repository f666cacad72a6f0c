// TODO: shell; changing the password belongs to the password issue.
using Common.CBO;

namespace MyRepositoryClient.Forms
{
    public class UserDetail : BaseClientForm
    {
        public UserItem UserItem { get; private set; }
        public bool ChangePassword { get; private set; }

        public UserDetail(UserItem user, bool changePassword)
        {
            UserItem = user;
        }
    }
}
