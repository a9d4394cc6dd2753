/*
 * Fills three labels with a name and two descriptions; the two-argument overload sets only the
 * name and first description and leaves the third label unchanged.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class Template_lable_two : MonoBehaviour
{
    public UILabel l_Name;
    public UILabel l_Des;
    public UILabel l_DesChild;

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void SetData(string _name, string _des, string _des2)
    {
        l_Name.text = _name;
        l_Des.text = _des;
        l_DesChild.text = _des2;
    }

    public void SetData(string _name, string _des)
    {
        l_Name.text = _name;
        l_Des.text = _des;
    }
}
