/// <summary>
/// Values are explicit, so existing numbers must stay fixed when types are added.
/// </summary>
public enum AbType
{
    none = 0,    //用于普通的资源修改
    shader = 1,  //打Shader包
    font = 2,    //打字体资源包  actor/const/font
    atlas = 3,   //Atlas
    prefab = 4,  //场景中不需要实例化的Prefab资源
    unity = 5,   //player中的img/common打包进一个ab (ui/image夸场景共享图片) img/otherparticle 多场景共享特效
    common = 6,  //另一个播是通用包游戏运行中必下载的一些非资源放到sound里面的
    sound = 7,    //sound  music fight 不打在一起
    sprite = 8,   //打包独立声音
}
