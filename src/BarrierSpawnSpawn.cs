/*
 * Pools every obstacle kind and hands one out per second. Start instantiates a fixed number of
 * each prefab, parks them at BarrierPosObject and enqueues them. It then schedules GetBarrier once
 * a second after a one-second delay. While isSpawn is true, GetBarrier draws a random kind,
 * dequeues one and places it on a line near the bottom under this transform. The obstacle scripts
 * hand pieces back through the Enter methods, which re-enqueue them and park them again, so each
 * queue holds the pieces that are ready for reuse. Every obstacle script reaches these pools
 * through the static instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BarrierSpawnSpawn : MonoBehaviour
{
    #region 单例实例
    // 声明公共静态化
    public static BarrierSpawnSpawn instance = null;
    #endregion 单例实例
    /// <summary>
    /// Obstacle scripts read instance from their collision handlers, so it must be set here before
    /// any contact. If several spawners exist, the last one to wake wins.
    /// </summary>
    void Awake()
    {
        instance = this;
    }
    // 血量预设放到的，父对象（游戏开启结束时的父物体）
    public Transform ParentObject;
    // 血量初始化的位置(要把预设放在个空物体上)
    public Transform BloodPosObject;
    // 障碍物初始化的位置
    public Transform BarrierPosObject;
    // 是否放置障碍物常规障碍物
    public bool isSpawn;
    // 常规障碍物s 血量及血量障碍物队列部分
    public Queue<GameObject> bloodQueue = new Queue<GameObject>();
    // 障碍物
    public Queue<GameObject> barrierQueue = new Queue<GameObject>();
    // 没有血量障碍物
    public Queue<GameObject> barrierNoTxtQueue = new Queue<GameObject>();
    // 直接死亡的石头
    public Queue<GameObject> barrierDeadQueue = new Queue<GameObject>();
    // 血量增益的队列
    public Queue<GameObject> barrierHeartQueue = new Queue<GameObject>();
    // 无敌增益障碍物
    public Queue<GameObject> barrierRedQueue = new Queue<GameObject>();
    // MP增益障碍物
    public Queue<GameObject> barrierMpQueue = new Queue<GameObject>();
    // 分数增益障碍物
    public Queue<GameObject> barrierScoreQueue = new Queue<GameObject>();
    // 移速增加障碍物
    public Queue<GameObject> barrierCongCiSQueue = new Queue<GameObject>();
    // 移速增加障碍物
    public Queue<GameObject> barrierCongCiLQueue = new Queue<GameObject>();
    // 技能不可用/无技能障碍物
    public Queue<GameObject> barrierNoPowerQueue = new Queue<GameObject>();
    // 技能提示障碍物
    public Queue<GameObject> barrierNiXingQueue = new Queue<GameObject>();
    // 技能提示障碍物
    public Queue<GameObject> barrierHuaXingQueue = new Queue<GameObject>();
    // 灯
    public Queue<GameObject> barrierLampQueue = new Queue<GameObject>();
    // 胶水
    public Queue<GameObject> barrierJiaoSuiQueue = new Queue<GameObject>();
    // 陷阱
    public Queue<GameObject> barrierTrapQueue = new Queue<GameObject>();
    // 减速器
    public Queue<GameObject> barrierJianSuQueue = new Queue<GameObject>();
    // 间隙
    public Queue<GameObject> barrierJianQueue = new Queue<GameObject>();
    /// <summary>
    /// Start runs after every Awake, so instance is already set when pooling begins. The pool sizes
    /// are fixed and cap how many of a kind can be out at once: 10 labelled barriers with 10
    /// labels, 6 NoTxt, 6 Dead, 7 Heart, 6 Red, 5 Mp, 3 Score, 4 CongCiS, 4 CongCiL, 3 NoPower, 3
    /// NiXing, and 8 each of HuaXing, Lamp, JiaoSui, Trap, JianSu and jian.
    /// </summary>
    void Start()
    {
        // 第一组
        isSpawn = true;
        // Barriers and labels each get 10 items here. GetBarrier takes one of each together, and
        // BarrierControler returns both together, so the two queue lengths move in step.
        for (int i = 0; i < 10; i++)
        {
            // 血量障碍物
            GameObject barrierTmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/BarrierCommon"));
            // SetParent keeps the world position, so localPosition is zeroed next to stack the
            // piece on the BarrierPosObject holding spot.
            barrierTmp.transform.SetParent(BarrierPosObject);
            barrierTmp.transform.localPosition = Vector3.zero;
            // 血量
            GameObject bloodTmp = Instantiate(Resources.Load<GameObject>("Prefab/Blood/bloodTxt"), BloodPosObject);
            bloodTmp.transform.localPosition = Vector3.zero;
            // 放入对象池
            bloodQueue.Enqueue(bloodTmp);
            // Enqueue order matches creation order. Pairing is redone on every spawn, so it does
            // not matter which label meets which barrier.
            barrierQueue.Enqueue(barrierTmp);
        }
        // 第二组
        for (int i = 0; i < 6; i++)
        {
            // 没有血量障碍物
            GameObject barrierNoTxt = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/BarrierNoTxt"));
            barrierNoTxt.transform.SetParent(BarrierPosObject);
            barrierNoTxt.transform.localPosition = Vector3.zero;
            //放入队列
            barrierNoTxtQueue.Enqueue(barrierNoTxt);
        }
        // 第三组
        for (int i = 0; i < 6; i++)
        {
            // 障碍物死亡障碍物
            GameObject barrierDeadtmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/BarrierDead"));
            barrierDeadtmp.transform.SetParent(BarrierPosObject);
            barrierDeadtmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierDeadQueue.Enqueue(barrierDeadtmp);
        }
        // 第四组
        //血量
        for (int i = 0; i < 7; i++)
        {
            GameObject barrierHearttmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/ZengYi/BarrierHeart"));
            barrierHearttmp.transform.SetParent(BarrierPosObject);
            barrierHearttmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierHeartQueue.Enqueue(barrierHearttmp);
        }
        //无敌
        for (int i = 0; i < 6; i++)
        {
            GameObject barrierRedtmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/ZengYi/BarrierRed"));
            barrierRedtmp.transform.SetParent(BarrierPosObject);
            barrierRedtmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierRedQueue.Enqueue(barrierRedtmp);
        }
        //MP
        for (int i = 0; i < 5; i++)
        {
            GameObject barrierMptmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/ZengYi/BarrierMp"));
            barrierMptmp.transform.SetParent(BarrierPosObject);
            barrierMptmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierMpQueue.Enqueue(barrierMptmp);
        }
        //分数
        for (int i = 0; i < 3; i++)
        {
            GameObject barrierScoretmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/ZengYi/BarrierScore"));
            barrierScoretmp.transform.SetParent(BarrierPosObject);
            barrierScoretmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierScoreQueue.Enqueue(barrierScoretmp);
        }
        //从慢到快
        for (int i = 0; i < 4; i++)
        {
            GameObject barrierCongCiStmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/ZengYi/BarrierCongCiS"));
            barrierCongCiStmp.transform.SetParent(BarrierPosObject);
            barrierCongCiStmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierCongCiSQueue.Enqueue(barrierCongCiStmp);
        }
        // CongCiL pieces get a queue of their own, so the two CongCi variants are drawn and
        // returned independently.
        for (int i = 0; i < 4; i++)
        {
            GameObject barrierCongCiLtmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/ZengYi/BarrierCongCiL"));
            barrierCongCiLtmp.transform.SetParent(BarrierPosObject);
            barrierCongCiLtmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierCongCiLQueue.Enqueue(barrierCongCiLtmp);
        }
        //技能不可用
        for (int i = 0; i < 3; i++)
        {
            GameObject barrierNoPowertmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/JianYi/BarrierNoPower"));
            barrierNoPowertmp.transform.SetParent(BarrierPosObject);
            barrierNoPowertmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierNoPowerQueue.Enqueue(barrierNoPowertmp);
        }
        //技能猫头鹰
        for (int i = 0; i < 3; i++)
        {
            GameObject barrierNiXingtmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/JianYi/BarrierNiXing"));
            barrierNiXingtmp.transform.SetParent(BarrierPosObject);
            barrierNiXingtmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierNiXingQueue.Enqueue(barrierNiXingtmp);
        }
        //技能tp
        for (int i = 0; i < 8; i++)
        {
            GameObject barrierHuaXingtmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/JianYi/BarrierHuaXing"));
            barrierHuaXingtmp.transform.SetParent(BarrierPosObject);
            barrierHuaXingtmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierHuaXingQueue.Enqueue(barrierHuaXingtmp);
        }
        //灯
        for (int i = 0; i < 8; i++)
        {
            GameObject barrierLamptmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/JianYi/BarrierLamp"));
            barrierLamptmp.transform.SetParent(BarrierPosObject);
            barrierLamptmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierLampQueue.Enqueue(barrierLamptmp);
        }
        //胶水
        for (int i = 0; i < 8; i++)
        {
            GameObject barrierJiaoSuitmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/JianYi/BarrierJiaoSui"));
            barrierJiaoSuitmp.transform.SetParent(BarrierPosObject);
            barrierJiaoSuitmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierJiaoSuiQueue.Enqueue(barrierJiaoSuitmp);
        }
        //陷阱
        for (int i = 0; i < 8; i++)
        {
            GameObject barrierTraptmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/JianYi/BarrierTrap"));
            barrierTraptmp.transform.SetParent(BarrierPosObject);
            barrierTraptmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierTrapQueue.Enqueue(barrierTraptmp);
        }
        //降速器
        for (int i = 0; i < 8; i++)
        {
            GameObject barrierJianSutmp = Instantiate(Resources.Load<GameObject>("Prefab/Barrier/JianYi/BarrierJianSu"));
            barrierJianSutmp.transform.SetParent(BarrierPosObject);
            barrierJianSutmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierJianSuQueue.Enqueue(barrierJianSutmp);
        }
        //间隙
        for (int i = 0; i < 8; i++)
        {
            // Gap pieces load from Prefab/Other instead of the Barrier folders, but they are
            // pooled and parked the same way.
            GameObject barrierJiantmp = Instantiate(Resources.Load<GameObject>("Prefab/Other/jian"));
            barrierJiantmp.transform.SetParent(BarrierPosObject);
            barrierJiantmp.transform.localPosition = Vector3.zero;
            //放入队列
            barrierJianQueue.Enqueue(barrierJiantmp);
        }

        // 调用方法
        InvokeRepeating("GetBarrier", 1, 1);
    }
    void Update()
    {
    }
    /// <summary>
    /// 获取障碍物
    /// </summary>
    private void GetBarrier()
    {
        // Called by InvokeRepeating. While isSpawn is false each call does nothing, which is how
        // Barrier04JiaoSui pauses spawning until its OnComplete runs.
        if (isSpawn)
        {
            #region 各种障碍物部分
            // Random.Range with ints excludes the upper bound, so itemID is 0 to 23 and each
            // single value has a 1-in-24 chance. The labelled barrier branch covers 0 to 4, which
            // is 5 in 24, about 21 percent of calls.
            int itemID=Random.Range(0,24);
            if (itemID>=0&&itemID<5)
            {
                // 血量障碍物
                GameObject blood = bloodQueue.Dequeue();
                // Integer Random.Range(5, 8) writes 5, 6 or 7 on the label, which BarrierControler
                // later drains one point per 0.2 seconds.
                blood.transform.GetChild(0).GetComponent<Text>().text = Random.Range(5, 8).ToString();
                // The label moves under ParentObject while the barrier goes under this transform,
                // so the two are not in one hierarchy, and BloodFlowerFlower keeps the label on
                // the barrier.
                blood.transform.SetParent(ParentObject);
                // 生成一个障碍物
                GameObject barrierTmp = barrierQueue.Dequeue();
                // x is a float drawn from -1.79 to 1.79 inclusive and y is a fixed -6.1 in world
                // space. Both are set before parenting, so SetParent keeps that world spot.
                barrierTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                // As a child of the spawner, the live barrier now moves with this transform, while
                // pooled pieces stay under BarrierPosObject.
                barrierTmp.transform.SetParent(this.transform);
                // The links are set both ways. The barrier needs its label to drain it and return
                // it, and the label needs the barrier to follow it. EnterBlood later clears the
                // label's side.
                barrierTmp.GetComponent<BarrierControler>().barrierTxtOb = blood;
                blood.GetComponent<BloodFlowerFlower>().target = barrierTmp;
            }
            else if (itemID>=5&&itemID<7)
            {
                    // 生成一个无血量障碍物
                    GameObject barrierNoTxtTmp = barrierNoTxtQueue.Dequeue();

                    // The branches below repeat this pattern without a label: dequeue from the
                    // kind's own queue, place at a random x on the y = -6.1 line, and parent under
                    // this spawner.
                    barrierNoTxtTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                    barrierNoTxtTmp.transform.SetParent(this.transform);
            }
            else if (itemID>=7&&itemID<10)
            {
                // 生成一个障碍物死亡障碍物
                GameObject barrierDeadTmp = barrierDeadQueue.Dequeue();
                //重新初始化位置
                barrierDeadTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                // Example: itemID 7, 8 or 9 lands here, 3 in 24, so on average one call in eight
                // yields a Dead piece while spawning is on.
                barrierDeadTmp.transform.SetParent(this.transform);
            }
            else if (itemID>=10&&itemID<11)
            {

                // 生成一个血量障碍物
                GameObject barrierHeartTmp = barrierHeartQueue.Dequeue();
                //重新初始化位置
                barrierHeartTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                // Dequeue throws InvalidOperationException on an empty queue. With 7 Heart pieces
                // pooled, that happens only when all 7 are out and none has come back through
                // EnterbarrierHeart.
                barrierHeartTmp.transform.SetParent(this.transform);
            }
            else if (itemID>=11&&itemID<12)
            {

                // 生成一个无敌障碍物
                GameObject barrierRedTmp = barrierRedQueue.Dequeue();
                //重新初始化位置
                barrierRedTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                barrierRedTmp.transform.SetParent(this.transform);
            }
            else if (itemID>=12&&itemID<13)
            {

                // 生成一个mp障碍物
                GameObject barrierMpTmp = barrierMpQueue.Dequeue();
                //重新初始化位置
                barrierMpTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                // The Mp pool holds 5, and its slot is the same 1-in-24 width as every
                // single-value branch.
                barrierMpTmp.transform.SetParent(this.transform);
            }
            else if (itemID>=13&&itemID<14)
            {

                // 生成一个分数障碍物
                GameObject barrierScoreTmp = barrierScoreQueue.Dequeue();
                //重新初始化位置
                barrierScoreTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                // With a pool of 3, at most 3 Score pieces can be out at once.
                barrierScoreTmp.transform.SetParent(this.transform);
            }
            else if (itemID>=14&&itemID<15)
            {

                // 生成一个速度增加障碍物
                GameObject barrierCongCiSTmp = barrierCongCiSQueue.Dequeue();
                //重新初始化位置
                barrierCongCiSTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                barrierCongCiSTmp.transform.SetParent(this.transform);
            }
            else if (itemID >= 15 && itemID < 16)
            {

                // 生成一个速度增加障碍物
                GameObject barrierCongCiLTmp = barrierCongCiLQueue.Dequeue();
                //重新初始化位置
                barrierCongCiLTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                barrierCongCiLTmp.transform.SetParent(this.transform);
            }
            else if (itemID >= 17 && itemID < 18)
            {

                // 生成一个技能不可用和无技能障碍物
                GameObject barrierNoPowerTmp = barrierNoPowerQueue.Dequeue();
                //重新初始化位置
                barrierNoPowerTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                barrierNoPowerTmp.transform.SetParent(this.transform);
            }
            else if (itemID >= 18 && itemID < 19)
            {

                // 生成一个猫头鹰技能障碍物
                GameObject barrierNiXingTmp = barrierNiXingQueue.Dequeue();
                //重新初始化位置
                barrierNiXingTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                barrierNiXingTmp.transform.SetParent(this.transform);
            }
            else if (itemID >= 19 && itemID < 20)
            {

                // 生成一个tp技能障碍物
                GameObject barrierHuaXingTmp = barrierHuaXingQueue.Dequeue();
                //重新初始化位置
                barrierHuaXingTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                // HuaXing pieces come back through EnterbarrierHuaXing when Barrier04HuaXing sees
                // an invincible player at contact.
                barrierHuaXingTmp.transform.SetParent(this.transform);
            }
            else if (itemID >= 20 && itemID < 21)
            {

                // 生成一个灯障碍物
                GameObject barrierLampTmp = barrierLampQueue.Dequeue();
                //重新初始化位置
                barrierLampTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                // Barrier04Lamp returns Lamp pieces here in the same way, from its invincible
                // branch.
                barrierLampTmp.transform.SetParent(this.transform);
            }
            else if (itemID >= 21 && itemID < 22)
            {

                // 生成一个胶水障碍物
                GameObject barrierJiaoSuiTmp = barrierJiaoSuiQueue.Dequeue();
                //重新初始化位置
                barrierJiaoSuiTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                // A JiaoSui piece hit by a player who is not invincible switches isSpawn off, so
                // later calls skip spawning until its OnComplete runs.
                barrierJiaoSuiTmp.transform.SetParent(this.transform);
            }
            else if (itemID >= 22 && itemID < 23)
            {
                // 生成一个陷阱障碍物
                GameObject barrierTrapTmp = barrierTrapQueue.Dequeue();
                //重新初始化位置
                barrierTrapTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                barrierTrapTmp.transform.SetParent(this.transform);
            }
            else if (itemID >= 23 && itemID < 24)
            {
                // 生成一个减速器障碍物
                GameObject barrierJianSuTmp = barrierJianSuQueue.Dequeue();
                //重新初始化位置
                barrierJianSuTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                // Barrier04JianSu hands its pieces back through EnterbarrierJianSu only on an
                // invincible hit.
                barrierJianSuTmp.transform.SetParent(this.transform);
            }
            else if (itemID >= 24 && itemID < 25)
            {
                // 生成一个间隙障碍物
                GameObject barrierJianTmp = barrierJianQueue.Dequeue();
                //重新初始化位置
                barrierJianTmp.transform.position = new Vector2(Random.Range(-1.79f, 1.79f), -6.1f);
                barrierJianTmp.transform.SetParent(this.transform);
            }
        #endregion 各种障碍物部分


        }
    }
    #region 各自类进队、出队的方法
    // 血量障碍物的进队列
    public void EnterBarrier(GameObject ob)
    {
        // Called by BarrierControler when the label reaches 0 or on an invincible hit. The piece
        // is queued for reuse and parked at the BarrierPosObject spot, the same state Start leaves
        // it in.
        barrierQueue.Enqueue(ob.gameObject);
        ob.transform.SetParent(BarrierPosObject);
        ob.transform.localPosition = Vector3.zero;

    }
    // 血量的进队列
    public void EnterBlood(GameObject blood)
    {
        // Cleared first so BloodFlowerFlower stops moving the label onto the old barrier once it
        // is parked.
        blood.gameObject.GetComponent<BloodFlowerFlower>().target = null;
        bloodQueue.Enqueue(blood.gameObject);
        // Labels park at BloodPosObject, not BarrierPosObject, matching where Start created them.
        blood.transform.SetParent(BloodPosObject);
        blood.transform.localPosition = Vector3.zero;
    }
    // 没有血量障碍物的进队列
    public void EnterBarrierNoTxt(GameObject obNoTxt)
    {
        // Each Enter call adds one more queue entry even for a piece already queued, so a piece
        // should be handed back only once per spawn.
        barrierNoTxtQueue.Enqueue(obNoTxt.gameObject);
        obNoTxt.transform.SetParent(BarrierPosObject);
        obNoTxt.transform.localPosition = Vector3.zero;
    }
    // 障碍物死亡的进队列
    public void EnterbarrierDead(GameObject barrierDead)
    {
        // Called by BarrierDeadDead when an invincible player touches a Dead piece.
        barrierDeadQueue.Enqueue(barrierDead.gameObject);
        barrierDead.transform.SetParent(BarrierPosObject);
        barrierDead.transform.localPosition = Vector3.zero;
    }
    // 血量增益的进队列
    public void EnterbarrierHeart(GameObject barrierHeart)
    {
        barrierHeartQueue.Enqueue(barrierHeart.gameObject);
        barrierHeart.transform.SetParent(BarrierPosObject);
        barrierHeart.transform.localPosition = Vector3.zero;
    }
    // 无敌增益障碍物
    public void EnterbarrierRed(GameObject barrierRed)
    {
        barrierRedQueue.Enqueue(barrierRed.gameObject);
        barrierRed.transform.SetParent(BarrierPosObject);
        barrierRed.transform.localPosition = Vector3.zero;
    }
    // MP增益障碍物
    public void EnterbarrierMp(GameObject barrierMp)
    {
        barrierMpQueue.Enqueue(barrierMp.gameObject);
        barrierMp.transform.SetParent(BarrierPosObject);
        barrierMp.transform.localPosition = Vector3.zero;
    }
    // 分数增益障碍物
    public void EnterbarrierScore(GameObject barrierScore)
    {
        barrierScoreQueue.Enqueue(barrierScore.gameObject);
        barrierScore.transform.SetParent(BarrierPosObject);
        barrierScore.transform.localPosition = Vector3.zero;
    }
    // 移速减少障碍物
    public void EnterbarrierCongCiS(GameObject barrierCongCiS)
    {
        barrierCongCiSQueue.Enqueue(barrierCongCiS.gameObject);
        barrierCongCiS.transform.SetParent(BarrierPosObject);
        barrierCongCiS.transform.localPosition = Vector3.zero;
    }
    // 移速减少障碍物
    public void EnterbarrierCongCiL(GameObject barrierCongCiL)
    {
        barrierCongCiLQueue.Enqueue(barrierCongCiL.gameObject);
        barrierCongCiL.transform.SetParent(BarrierPosObject);
        barrierCongCiL.transform.localPosition = Vector3.zero;
    }
    // 技能不可用/无技能障碍物
    public void EnterbarrierNoPower(GameObject barrierNoPower)

    {
        barrierNoPowerQueue.Enqueue(barrierNoPower.gameObject);
        barrierNoPower.transform.SetParent(BarrierPosObject);
        barrierNoPower.transform.localPosition = Vector3.zero;
    }
    // 猫头鹰技能障碍物
    public void EnterbarrierNiXing(GameObject barrierNiXing)

    {
        barrierNiXingQueue.Enqueue(barrierNiXing.gameObject);
        barrierNiXing.transform.SetParent(BarrierPosObject);
        barrierNiXing.transform.localPosition = Vector3.zero;
    }
    // tp技能障碍物
    public void EnterbarrierHuaXing(GameObject barrierHuaXing)

    {
        // Called by Barrier04HuaXing from its invincible branch.
        barrierHuaXingQueue.Enqueue(barrierHuaXing.gameObject);
        barrierHuaXing.transform.SetParent(BarrierPosObject);
        barrierHuaXing.transform.localPosition = Vector3.zero;
    }
    // 灯障碍物
    public void EnterbarrierLamp(GameObject barrierLamp)

    {
        // Called by Barrier04Lamp when an invincible player touches a Lamp piece.
        barrierLampQueue.Enqueue(barrierLamp.gameObject);
        barrierLamp.transform.SetParent(BarrierPosObject);
        barrierLamp.transform.localPosition = Vector3.zero;
    }
    // 胶水障碍物
    public void EnterbarrierJiaoSui(GameObject barrierJiaoSui)

    {
        // Called by Barrier04JiaoSui on an invincible hit, in place of the freeze.
        barrierJiaoSuiQueue.Enqueue(barrierJiaoSui.gameObject);
        barrierJiaoSui.transform.SetParent(BarrierPosObject);
        barrierJiaoSui.transform.localPosition = Vector3.zero;
    }
    // 陷阱障碍物
    public void EnterbarrierTrap(GameObject barrierTrap)

    {
        barrierTrapQueue.Enqueue(barrierTrap.gameObject);
        barrierTrap.transform.SetParent(BarrierPosObject);
        barrierTrap.transform.localPosition = Vector3.zero;
    }
    // 减速器障碍物
    public void EnterbarrierJianSu(GameObject barrierJianSu)
    {
        barrierJianSuQueue.Enqueue(barrierJianSu.gameObject);
        barrierJianSu.transform.SetParent(BarrierPosObject);
        barrierJianSu.transform.localPosition = Vector3.zero;
    }
    /// <summary>
    /// Same as the other Enter methods, for the gap pieces created from Prefab/Other/jian.
    /// </summary>
    public void EnterbarrierJian(GameObject barrierJian)
    {
        barrierJianQueue.Enqueue(barrierJian.gameObject);
        barrierJian.transform.SetParent(BarrierPosObject);
        barrierJian.transform.localPosition = Vector3.zero;
    }
    #endregion 各自类进队、出队的方法
}
