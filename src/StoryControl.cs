/*
 * Defines a task record with a name and description in two languages. InitAllStory refills
 * GlobalCtrl.dicStory with one entry keyed by StoryBegin1, whose value is 0.
 */
using UnityEngine;

public class StoryControl
{
    public string name = string.Empty;//任务名
    public string nameEn = string.Empty;//任务名
    public string descript = string.Empty;//任务描述
    public string descriptEn = string.Empty;//任务描述

    public enum StoryState { StoryBegin1, StoryExecute1, StoryEnd1, StoryBegin2, StoryExecute2, StoryEnd2 };//正常任务：第一个任务开始、“进行中”、结束；第二个任务：开始、“进行中”、结束。

    public static void InitAllStory()
    {
        // Clearing first lets InitAllStory run again without adding the same key twice.
        GlobalCtrl.dicStory.Clear();
        StoryControl story = new StoryControl();
        story.name = "寻找四叶草";
        story.descript = "为了完成xx的心愿，需要找到四叶草，南森林里可能有。";
        story.nameEn = "Find the clover";
        story.descriptEn = "Find the clover for xx.You can find it in South Forest.";
        GlobalCtrl.dicStory.Add((int)StoryState.StoryBegin1, story);
    }
}
