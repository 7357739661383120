/*
 * A plain record of a user account's identity and profile fields, with a non-nullable birth date.
 */
using System;

[Serializable]
public class User
{
    public User()
    {
    }

    public string Key { get; set; }
    public string Username { get; set; }
    public string Name { get; set; }
    public string LastName { get; set; }
    public string DisplayName { get; set; }
    public string Email { get; set; }
    public string Password { get; set; }
    public DateTime BirthDate { get; set; }
}
