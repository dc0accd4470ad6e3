/*
 * Declares user storage, lookup, ordering, login and password checks. Unlike the other managers,
 * its list queries return an IList instead of filling one. changeUserPassword still takes an
 * operatorKey, and isPassWord takes the user key as a string.
 */
using System.Web.UI;
using System.Collections;
using System.Collections.Generic;
using CaltaFen.JavaLib.src.authority.actors;
using System.Xml.Serialization;

namespace com.miletra.authority.actors
{
    public interface UserManager
    {    
        int insertUser(User user);
        bool updateUser(User user);
        bool deleteUser(int userKey);
        bool isUserKey(int userKey);
        User queryUser(int userKey);
        User findUser(string code);
        IList getAllUsers();
        IList getAllUsersKey();
        IList searchUsers(string subStrings);
        bool exchangeUserOrder(int user1Key, int user2Key);
        User checkLogin(string userCode, string password, string client);
        bool changeUserPassword(int operatorKey, int userKey, string oldPassword, string newPassword);
        bool isPassWord(string userKey, string passWord);
    
    }
}
