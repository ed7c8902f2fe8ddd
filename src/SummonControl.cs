/*
 * Drives a summoned ally every frame: health changes steadily over time, death plays an animation
 * before the object deactivates, and otherwise the summon either chases and hits the shared attack
 * target or follows the player. Movement hands off between the NavMeshAgent and the
 * NavMeshObstacle, with one frame where both are off before the agent is enabled. Damage lands at
 * most once per loop of the attack clip, gated by newAttack. Update calls RefreshBloodBar first,
 * so health changes before any death check.
 */
using UnityEngine;
using UnityEngine.UI;

public class SummonControl : MonoBehaviour
{
    public float attackVal;
    public float defenceVal;
    public float attackDis = 2f;
    public float attackSpeed = 1f;
    public float followDis = 2f;
    public float moveSpeed = 5f;
    public float modelRadius;
    public float lifeLimitVal = 100f;
    /// <summary>
    /// Starts at -1, so Start deactivates the summon unless this is raised above zero before Start
    /// runs.
    /// </summary>
    public float lifeCurrentVal = -1f;
    /// <summary>
    /// RefreshBloodBar adds this per second, so the default drains health: 100 health lasts 50
    /// seconds.
    /// </summary>
    public float lifeRecovery = -2f;
    public Slider hpSlider;
    public Canvas hpCanvas;
    public GlobalCtrl.BattleType attackType = GlobalCtrl.BattleType.METAL;
    public GlobalCtrl.BattleType defenceType = GlobalCtrl.BattleType.METAL;

    /// <summary>
    /// True once the summon has settled into idle, so the Idle trigger is not fired again every
    /// frame.
    /// </summary>
    bool isStatic = true;
    private Animator animator;
    private bool newAttack = false;
    /// <summary>
    /// True once the obstacle has been disabled ahead of enabling the agent.
    /// </summary>
    bool startNav = false;
    UnityEngine.AI.NavMeshAgent navMeshAgent;
    UnityEngine.AI.NavMeshObstacle navMeshObstacle;
    Image hpSliderImage;

    void Start()
    {
        navMeshAgent = this.GetComponent<UnityEngine.AI.NavMeshAgent>();
        navMeshObstacle = this.GetComponent<UnityEngine.AI.NavMeshObstacle>();
        navMeshAgent.enabled = false;
        animator = GetComponent<Animator>();
        hpSliderImage = hpSlider.fillRect.GetComponent<Image>();
        if (lifeCurrentVal <= 0)
        {
            this.gameObject.SetActive(false);
        }
    }

    [HideInInspector]
    public float atkJudge = 0.37f;

    void Update()
    {
        if (!this.gameObject.activeSelf)
        {
            return;
        }
        RefreshBloodBar();

        AnimatorStateInfo state = animator.GetCurrentAnimatorStateInfo(0);
        // Fires the Die trigger until the animator reports the die state, then deactivates the
        // object once that clip is 90% played.
        if (lifeCurrentVal <= 0)
        {
            hpCanvas.gameObject.SetActive(false);
            if (!state.IsName("die"))
            {
                animator.SetTrigger("Die");
                animator.speed = 1f;
                navMeshAgent.enabled = false;
                startNav = false;
                navMeshObstacle.enabled = true;
            }
            if (state.normalizedTime > 0.9 && state.IsName("die"))
            {
                this.gameObject.SetActive(false);
            }
            return;
        }
        // Attacks only while the global attack flag is set and both skill timers have gone
        // negative.
        if (GlobalCtrl.isAttacking && Skill.peaceDurTime < 0 && Skill.invisibleDurTime < 0)
        {
            float dis = (this.transform.position - GlobalCtrl.attackTarget.transform.position).magnitude;
            NPCControl enemy = GlobalCtrl.attackTarget.GetComponent<NPCControl>();
            // Range includes both model radii: with attackDis 2 and radii 0.5 and 1, the summon
            // chases beyond 3.5 units.
            if (dis > attackDis + enemy.modelRadius + modelRadius)
            {
                // The first chasing frame only disables the obstacle and returns, so the agent is
                // enabled a frame later and never together with the obstacle.
                if (!startNav)
                {
                    startNav = true;
                    navMeshObstacle.enabled = false;
                    return;
                }
                animator.SetBool("Walk", true);
                animator.SetBool("Attack1", false);
                navMeshAgent.enabled = true;
                navMeshAgent.destination = GlobalCtrl.attackTarget.transform.position;
                navMeshAgent.speed = moveSpeed;
                // Walk animation scales with speed: moveSpeed 5 plays at 1x.
                animator.speed = moveSpeed * 0.2f;
                // Arming here lets the first swing after arrival deal damage.
                newAttack = true;
            }
            else
            {
                Vector3 v = GlobalCtrl.attackTarget.transform.position - this.transform.position;
                v.Normalize();
                Quaternion q = new Quaternion();
                // Zeroing y keeps the turn horizontal, and the 0.2 lerp eases it over several
                // frames.
                q.SetLookRotation(new Vector3(v.x, 0f, v.z));
                this.transform.rotation = Quaternion.Lerp(this.transform.rotation, q, 0.2f);

                navMeshAgent.enabled = false;
                startNav = false;
                navMeshObstacle.enabled = true;
                animator.SetBool("Walk", false);
                animator.SetBool("Attack1", true);
                animator.speed = attackSpeed;

                // The fractional part of normalizedTime is the position in the current loop. At
                // 0.2 (below 0.27) the hit is armed; at 0.4 (past 0.37) it lands once and disarms
                // until the next loop.
                if (state.normalizedTime - (int)state.normalizedTime < (atkJudge - 0.1) && state.IsName("attack01") && !newAttack)
                {
                    newAttack = true;
                }
                else if (state.normalizedTime - (int)state.normalizedTime > atkJudge && state.IsName("attack01") && newAttack)
                {
                    if (GlobalCtrl.playYX == 1)
                    {
                        AudioCenter.PlaySound(GlobalCtrl.attackSound, GlobalCtrl.audioVolume);
                    }
                    newAttack = false;
                    // Damage is subtracted straight from the enemy's health.
                    float harm = AssistFunc.CalDamage(attackVal, attackType, enemy.GetDefenceVal(), enemy.defenceType);
                    enemy.lifeCurrentVal -= harm;
                }
            }
            isStatic = false;
        }
        else
        {
            float dis1 = (GlobalCtrl.player.model.transform.position - this.transform.position).magnitude;
            if (dis1 > followDis)
            {
                if (!startNav)
                {
                    startNav = true;
                    navMeshObstacle.enabled = false;
                    return;
                }
                animator.SetBool("Walk", true);
                animator.SetBool("Attack1", false);
                navMeshAgent.enabled = true;

                navMeshAgent.destination = GlobalCtrl.player.model.transform.position;
                navMeshAgent.speed = moveSpeed;
                animator.speed = moveSpeed * 0.2f;
                isStatic = false;
            }
            else
            {
                // Already idle, so nothing is reset.
                if (isStatic)
                {

                    return;
                }

                navMeshAgent.enabled = false;
                startNav = false;
                navMeshObstacle.enabled = true;
                animator.SetBool("Walk", false);
                animator.SetBool("Attack1", false);
                animator.SetTrigger("Idle");
                animator.speed = 1f;
                isStatic = true;
            }
        }
    }


    void RefreshBloodBar()
    {
        // Applied even while the health canvas is hidden.
        lifeCurrentVal += Time.deltaTime * lifeRecovery;

        if (!hpCanvas.gameObject.activeSelf)
        {
            return;
        }

        hpSlider.value = lifeCurrentVal / lifeLimitVal;
        float hpPer = lifeCurrentVal / lifeLimitVal;
        float deadPer = 1f - hpPer;
        // Colour fades from green to red: at 75% health it is red 0.25, green 0.75.
        hpSliderImage.color = new Color(deadPer, hpPer, 0f, 0.8f);
        // Matching the camera rotation keeps the bar facing the viewer.
        hpCanvas.transform.rotation = Camera.main.transform.rotation;
    }
}
