/*
 * Streams a movie from the streaming assets movie folder into a RawImage through a RenderTexture
 * sized to the image's rect, and destroys its own GameObject when playback reaches the end. Awake
 * wires the VideoPlayer, texture and image together and subscribes EndVideo; OnDestroy calls
 * release, which unsubscribes, stops the player and frees the texture.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using XLua;
/// <summary>
/// CG视频(地下城出口和最后结局)
/// </summary>
public class UIGamePcVideo : MonoBehaviour
{
    public VideoPlayer mVideoPlayer;
    private RenderTexture _renderTexture;
    private RawImage _rawImage;

    public string url;
    
    void OnDestroy()
    {
        Debug.Log($"Video OnDestroy");
        release();
    }

    void release()
    {
        if (mVideoPlayer != null)
        {
            mVideoPlayer.loopPointReached -= EndVideo;
            mVideoPlayer.Stop();
            mVideoPlayer.targetTexture = null;
        }
        if (_renderTexture != null)
        {
            if (_rawImage != null)
                _rawImage.texture = null;
            // References to the texture are cleared before Release and Destroy so neither the
            // image nor the player keeps drawing from a freed texture.
            _renderTexture.Release();
            Destroy(_renderTexture);
            _renderTexture = null;
        }
    }

    void EndVideo(VideoPlayer source)
    {
        Debug.Log($"Video End");
        Destroy(gameObject);
    }

    void Awake()
    {
        _rawImage = gameObject.GetComponent<RawImage>();
        mVideoPlayer = gameObject.GetComponent<VideoPlayer>();
        
        _renderTexture = new RenderTexture((int)_rawImage.rectTransform.rect.width, (int)_rawImage.rectTransform.rect.height, 1);
        _rawImage.texture = _renderTexture;
        mVideoPlayer.targetTexture = _renderTexture;
        // url must already hold a name relative to Data/movie when Awake runs; for example "a.mp4"
        // becomes the streaming assets path plus "/Data/movie/a.mp4".
        url = Application.streamingAssetsPath + "/" + "Data/movie/" + url;
        LogHelper.GetInstance().setMessage("ex.Message:" + url);
        mVideoPlayer.source = VideoSource.Url;
        mVideoPlayer.url = url;
        
        mVideoPlayer.playOnAwake = true;
        mVideoPlayer.isLooping = false;
        
        mVideoPlayer.loopPointReached += EndVideo;
        Debug.Log($"Video Awake");
    }

    public void play()
    {
        mVideoPlayer.Play();
    }
}
