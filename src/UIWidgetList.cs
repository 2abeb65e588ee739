using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>
/// A list of items cloned from _uiTemplate beside it. The first _activeItemNum entries of WidgeList
/// are the active items; with _ifCacheItem, items taken away are hidden and kept for reuse,
/// otherwise destroyed. A maxItemNum above zero caps the active count. Callbacks get (item
/// transform, zero-based index, arg).
/// </summary>
public class UIWidgetList : MonoBehaviour
{
    public GameObject _uiTemplate;
    public bool _ifCacheItem = true;
    public int _activeItemNum = 0;
    public int maxItemNum = 0;
    // The running SetActiveItemNumEx, stopped when the count is set again.
    public IEnumerator coroutine;

    private List<GameObject> _widgeList = new List<GameObject>();

    public List<GameObject> WidgeList
    {
        get { return _widgeList; }
    }

    public int GetActiveItemNum()
    {
        return _activeItemNum;
    }

    public Transform GetActiveItemByIndex(int idx)
    {
        if (idx < 0 || idx >= _activeItemNum)
            return null;
        return _widgeList[idx].transform;
    }

    public Transform DoIncreaseActiveItemNum()
    {
        if (maxItemNum > 0 && _activeItemNum >= maxItemNum)
            return null;
        GameObject item;
        if (_activeItemNum < _widgeList.Count)
        {
            item = _widgeList[_activeItemNum];
        }
        else
        {
            item = Instantiate(_uiTemplate, _uiTemplate.transform.parent);
            item.name = _uiTemplate.name + _activeItemNum;
            _widgeList.Add(item);
        }
        item.SetActive(true);
        _activeItemNum++;
        return item.transform;
    }

    public void DoDecreaseActiveItemNum()
    {
        if (_activeItemNum <= 0)
            return;
        _activeItemNum--;
        GameObject item = _widgeList[_activeItemNum];
        if (_ifCacheItem)
        {
            item.SetActive(false);
        }
        else
        {
            _widgeList.RemoveAt(_activeItemNum);
            Destroy(item);
        }
    }

    public void DoSetActiveItemNum(int num)
    {
        StopEx();
        if (maxItemNum > 0 && num > maxItemNum)
            num = maxItemNum;
        while (_activeItemNum < num)
            DoIncreaseActiveItemNum();
        while (_activeItemNum > num && _activeItemNum > 0)
            DoDecreaseActiveItemNum();
    }

    public void IncreaseActiveItemNum(LuaFunction func)
    {
        IncreaseActiveItemNum(func, null);
    }

    public void IncreaseActiveItemNum(LuaFunction func, object arg)
    {
        Transform item = DoIncreaseActiveItemNum();
        if (item != null && func != null)
            func.Call(item, _activeItemNum - 1, arg);
    }

    public void SetActiveItemNum(int num)
    {
        DoSetActiveItemNum(num);
    }

    public void SetActiveItemNum(int num, LuaFunction func)
    {
        SetActiveItemNum(num, func, null);
    }

    /// <summary>Sets the count at once, then calls func for every active item in order.</summary>
    public void SetActiveItemNum(int num, LuaFunction func, object arg)
    {
        DoSetActiveItemNum(num);
        for (int i = 0; func != null && i < _activeItemNum; i++)
            func.Call(_widgeList[i].transform, i, arg);
    }

    public void SetActiveItemNumEx(int num)
    {
        SetActiveItemNumEx(num, null, null);
    }

    public void SetActiveItemNumEx(int num, LuaFunction func)
    {
        SetActiveItemNumEx(num, func, null);
    }

    /// <summary>
    /// Removes surplus items at once but shows the items one per frame, calling func for each as
    /// it appears, so a long list doesn't stall a frame.
    /// </summary>
    public void SetActiveItemNumEx(int num, LuaFunction func, object arg)
    {
        StopEx();
        if (maxItemNum > 0 && num > maxItemNum)
            num = maxItemNum;
        while (_activeItemNum > 0)
            DoDecreaseActiveItemNum();
        coroutine = ShowOneByOne(num, func, arg);
        StartCoroutine(coroutine);
    }

    private IEnumerator ShowOneByOne(int num, LuaFunction func, object arg)
    {
        while (_activeItemNum < num)
        {
            Transform item = DoIncreaseActiveItemNum();
            if (func != null)
                func.Call(item, _activeItemNum - 1, arg);
            yield return null;
        }
        coroutine = null;
    }

    private void StopEx()
    {
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
            coroutine = null;
        }
    }

    /// <summary>Destroys every item, hidden ones too.</summary>
    public void Clear()
    {
        StopEx();
        foreach (GameObject item in _widgeList)
            Destroy(item);
        _widgeList.Clear();
        _activeItemNum = 0;
    }
}
