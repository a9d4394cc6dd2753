/*
 * Handles the contact level reply by logging it; no packet fields are read.
 */
using UnityEngine;
using VelbeLio;
//***************************
//联系人等级返回
//*********************
public class C101007_LinkManLevel_Back
{
    public static void parseData()
    {
        HKDebug.Log("联系人等级返回", "g");
    }//ce
}//ce
