/*
 * Shows queued broadcast messages one at a time as text scrolling across a panel that fades in and
 * out. PlayBroadcast, run on the New_Broadcast event, moves every pending message from
 * LogicService.lineMsg into a local list and fades the panel in. Update then runs a two-state
 * loop: Stoped takes the next message or, when none remain, fades out and closes; Playing slides
 * the text left at Speed units per second until its offset reaches zero.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Broadcast : MonoBehaviour
{

    //枚举状态
    private enum PlayState
    {
        Playing,
        Stoped
    }

    //广播背景透明度
    [Range(0, 1)]
    public float Alpha = 1f;

    //广播文字滚动速度
    [Range(1, 200)]
    public int Speed = 100;

    //广播面板是否关闭
    private bool _closed = true;

    //广播播放状态
    private PlayState _playState = PlayState.Stoped;

    //广播消息列表
    private readonly List<string> _broadcastList = new List<string>();

    //当前广播消息
    private string _currentMsg = "";

    //文本信息
    private Text _textMsg;

    //文本坐标
    private RectTransform _textPosition;

    //开始坐标
    private float _textStart;

    //文本偏移
    private float _textOffset;

    void Awake()
    {
        // Paired with the removal in OnDestroy so a destroyed panel is not called by the event.
        EventManager.Singleton.Add("New_Broadcast", PlayBroadcast);
        _textMsg = transform.Find("Message").GetComponent<Text>();
        _textPosition = _textMsg.GetComponent<RectTransform>();
    }

    void OnDestroy()
    {
        EventManager.Singleton.Remove("New_Broadcast", PlayBroadcast);
    }

    /// <summary>
    /// 播放广播
    /// </summary>
    private void PlayBroadcast()
    {
        //接收广播
        while (LogicService.lineMsg.Count > 0)
        {
            //缓存广播消息
            _broadcastList.Add(LogicService.lineMsg.Dequeue());
        }
        //显示广播
        if (_closed == true)
        {
            GetComponent<Image>().DOFade(Alpha, 0.4f);
            _closed = false;
        }
    }

    void Update()
    {
        // While closed the list is not read; only PlayBroadcast reopens the panel.
        if (_closed == true) { return; }
        switch (_playState)
        {
            //播放中
            case PlayState.Playing:
                if (_textOffset > 0)
                {
                    //文字移动
                    _textOffset -= Time.deltaTime * Speed;
                    float textPosX = _textStart + _textOffset;
                    _textPosition.anchoredPosition = new Vector2(textPosX, 0);
                    return;
                }
                //文字移动结束
                _playState = PlayState.Stoped;
                break;
            //播放完成
            case PlayState.Stoped:
                if (_broadcastList.Count > 0)
                {
                    //滚动新的广播
                    _currentMsg = _broadcastList[0];
                    _broadcastList.RemoveAt(0);
                    _textPosition.anchoredPosition = new Vector2(750, 0);
                    _textMsg.text = _currentMsg;
                    // With a text 200 wide, offset is 980 and start is 750 - 980 = -230, so the
                    // text slides from x 750 to x -230 over 980 / Speed seconds.
                    _textOffset = 720 + _textMsg.preferredWidth + 60;
                    _textStart = _textPosition.anchoredPosition.x - _textOffset;
                    _playState = PlayState.Playing;
                }
                else
                {
                    // Reached on the frame after the last message ends; later messages fade the
                    // panel back in through PlayBroadcast.
                    GetComponent<Image>().DOFade(0, 0.4f);
                    _textMsg.text = "";
                    _closed = true;
                }
                break;
        }
    }
}
