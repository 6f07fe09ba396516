using System.Collections.Generic;
using Dpuzzle.Net;

/// <summary>
/// The user's charas, by chara id.
/// </summary>
public class UserCharaData
{
    private readonly Dictionary<int, UserChara> charas = new Dictionary<int, UserChara>();

    public UserChara Get(int charaId)
    {
        return charas[charaId];
    }

    /// <summary>
    /// Keeps the chara, replacing the one of the same chara id.
    /// </summary>
    public void Save(UserChara userChara)
    {
        charas[userChara.CharaId] = userChara;
    }
}
