/*
 * Drives each care step's component through a bare scene built with SceneTest's helpers, then
 * asserts what can be seen: which objects show, hide or are destroyed, which clips play, where
 * dragged tools end up, and which next item gets its collider enabled. Each test wires the
 * component's public fields by hand. It sends the trigger, mouse or animation-event messages the
 * engine would deliver, then steps time with Engine.Run to check the state on either side of each
 * delay. The sound object and the effect prefab are created per test in the constructor, and
 * Effect detects a spawned copy of that prefab.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CareTests : SceneTest
{
	readonly SoundEffect se;
	readonly GameObject eff;

	/// <summary>
	/// The base constructor has already reset the engine, so these are the only sound object and
	/// prefab in the scene; Screen gives the sound object the "done" clip that the finish
	/// assertions look for.
	/// </summary>
	public CareTests()
	{
		se = Screen();
		eff = Prefab("Eff");
	}

	/// <summary>
	/// True once any copy of the Eff prefab exists, since Unity names instantiated copies with a
	/// "(Clone)" suffix; it cannot tell one copy from several.
	/// </summary>
	bool Effect()
	{
		return GameObject.Find("Eff(Clone)") != null;
	}

	// A tool whose trigger child starts an action object once it touches the mouth.
	GameObject ToolOnMouth(DrapItem tool, GameObject action, Collider2D mouth, Sprite imgMouth)
	{
		// The tip gets its own collider so trigger messages go to the child rather than the tool,
		// and Parent points back at the tool, which the brushing and rinsing tests expect to be
		// hidden while the action runs.
		GameObject tip = new GameObject("Tip");
		tip.transform.parent = tool.transform;
		tip.AddComponent<BoxCollider2D>();
		CheckActionDanhrang check = tip.AddComponent<CheckActionDanhrang>();
		check.Target = mouth;
		check.ActionDanhrang = action;
		check.Parent = tool.gameObject;
		// MouthRender is read from the mouth, so the mouth passed in must carry a SpriteRenderer;
		// the brushing test checks that imgMouth is swapped onto it.
		check.MouthRender = mouth.GetComponent<SpriteRenderer>();
		check.imgMouth = imgMouth;
		return tip;
	}

	[Fact]
	public void BrushTeeth_FoamLoopThenDoneAndCupPlayable()
	{
		DrapItem banchai = Tool("Banchai", new Vector3(5f, 0f, 0f));
		Collider2D mouth = Layer("Mouth", 1f).gameObject.AddComponent<BoxCollider2D>();
		GameObject action = Hidden("ActionDanhrang");
		action.AddComponent<AudioSource>();
		ActionDanhrang brush = action.AddComponent<ActionDanhrang>();
		brush.effBot = Hidden("Foam");
		brush.audioeff = Clip("brush");
		brush.Banchai = banchai.gameObject;
		// Coc is a Waiting item whose collider starts off, so the test can see it become playable
		// once brushing ends.
		brush.Coc = Waiting("Coc").GetComponent<ActiveToPlay>();
		brush.eff = eff;
		brush.EffPos = mouth.transform;
		brush.SoundPlay = se;
		Sprite open = Img();
		GameObject tip = ToolOnMouth(banchai, action, mouth, open);

		// The brush leaves its home at (5,0,0) for the origin, so the last assertion proves it
		// slides back home rather than staying put.
		banchai.transform.position = new Vector3();
		// SendMessage stands in for the physics callback; the mouth sprite swap and the hiding of
		// the brush are both expected at once.
		tip.SendMessage("OnTriggerEnter2D", mouth);
		Assert.Same(open, mouth.GetComponent<SpriteRenderer>().sprite);
		Assert.False(banchai.gameObject.activeSelf);
		// Timeline: at 2 s of run time the foam shows and the brush clip loops with no finish
		// effect yet; at 5 s the action is destroyed, the effect and done sound fire, the brush
		// reappears and Coc is playable; 0.5 s later the brush is home.
		Engine.Run(2f);
		Assert.True(brush.effBot.activeSelf);
		Assert.True(Plays(brush.audio, "brush") && brush.audio.loop);
		Assert.False(Effect());

		Engine.Run(3f);
		Assert.True(Gone(action));
		Assert.True(Effect());
		Assert.True(Plays(se.audio, "done"));
		Assert.True(banchai.gameObject.activeSelf);
		Assert.True(brush.Coc.collider2D.enabled);
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(5f, 0f, 0f), banchai.transform.position);
	}

	[Fact]
	public void RinseMouth_LoopsThenRemovesBottleEffectAndHandsOn()
	{
		DrapItem coc = Tool("Coc", new Vector3(4f, 0f, 0f));
		Collider2D mouth = Layer("Mouth", 1f).gameObject.AddComponent<BoxCollider2D>();
		GameObject action = Hidden("ActionSucmieng");
		action.AddComponent<AudioSource>();
		ActionSucmieng rinse = action.AddComponent<ActionSucmieng>();
		// Unlike the hidden foam in the brushing test, this effBot starts active, so its
		// destruction is what the test checks.
		rinse.effBot = new GameObject("Water");
		rinse.audioeff = Clip("rinse");
		rinse.Coc = coc.gameObject;
		rinse.NextItem = Waiting("Next").GetComponent<ActiveToPlay>();
		rinse.eff = eff;
		rinse.EffPos = mouth.transform;
		rinse.SoundPlay = se;
		GameObject tip = ToolOnMouth(coc, action, mouth, Img());

		coc.transform.position = new Vector3();
		tip.SendMessage("OnTriggerEnter2D", mouth);
		// Splitting 2.9 s and 0.1 s brackets the end of the rinse at 3 s: just before it the clip
		// plays and the cup stays hidden, just after it the water and the action are destroyed and
		// NextItem is enabled.
		Engine.Run(2.9f);
		Assert.True(Plays(rinse.audio, "rinse"));
		Assert.False(coc.gameObject.activeSelf);
		Engine.Run(0.1f);
		Assert.True(Gone(rinse.effBot) && Gone(action));
		Assert.True(Effect());
		Assert.True(Plays(se.audio, "done"));
		Assert.True(rinse.NextItem.collider2D.enabled);
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(4f, 0f, 0f), coc.transform.position);
	}

	[Fact]
	public void Shampoo_SoapsOneByOneThenBottleBackAndShower()
	{
		DrapItem bottle = Tool("Chaidaugoi", new Vector3(6f, 0f, 0f));
		// The bottle starts inactive so the test can see Next reactivating it.
		bottle.gameObject.SetActive(false);
		GameObject action = new GameObject("ActionDaugoi");
		action.AddComponent<AudioSource>();
		ActionDaugoi daugoi = action.AddComponent<ActionDaugoi>();
		// Each ShowSoap message is expected to reveal the next soap in order, so the first call
		// shows only Soaps[0].
		daugoi.Soaps = new[] { Hidden("Soap1"), Hidden("Soap2") };
		daugoi.audioeff = Clip("soap");
		daugoi.Voisen = Hidden("Voisen");
		daugoi.Chaidaugoi = bottle.gameObject;
		daugoi.PosInit = new GameObject("PosInit").transform;
		daugoi.PosInit.position = new Vector3(1f, 1f, 0f);

		action.SendMessage("ShowSoap");
		Assert.True(daugoi.Soaps[0].activeSelf && !daugoi.Soaps[1].activeSelf);
		Assert.True(Plays(daugoi.audio, "soap"));
		action.SendMessage("ShowSoap");
		Assert.True(daugoi.Soaps[1].activeSelf);

		// Next shows the bottle and Voisen, destroys the action and first places the bottle at
		// PosInit (1,1,0), from where it slides to its home (6,0,0) within 0.5 s.
		action.SendMessage("Next");
		Assert.True(bottle.gameObject.activeSelf && daugoi.Voisen.activeSelf);
		Assert.True(Gone(action));
		Assert.Equal(daugoi.PosInit.position, bottle.transform.position);
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(6f, 0f, 0f), bottle.transform.position);
	}

	[Fact]
	public void FaceWashMilk_MovesToTargetBubblesAndGoesBack()
	{
		GameObject target = Hidden("Target");
		target.AddComponent<AudioSource>();
		Action_Suaruamat wash = target.AddComponent<Action_Suaruamat>();
		GameObject bottle = new GameObject("Suaruamat");
		bottle.transform.position = new Vector3(6f, 0f, 0f);
		bottle.AddComponent<BoxCollider2D>();
		TweenManager slide = bottle.AddComponent<TweenManager>();
		// posNew is the bottle's starting spot (6,0,0), which is where it is expected to settle
		// after Finish.
		slide.posNew = bottle.transform.position;
		slide.TimeMove = 0.5f;
		Suaruamat milk = bottle.AddComponent<Suaruamat>();
		milk.Target = target;
		milk.myHelp = new GameObject("Help");
		milk.Shadow = new GameObject("Shadow");
		milk.Voisen = Hidden("Voisen");
		wash.Bubble = new[] { Hidden("Bubble1"), Hidden("Bubble2") };
		wash.audioeff = Clip("bubble");
		wash.SuaruamatOJ = bottle;
		wash.Vetban = new GameObject("Vetban");

		// MoveToTarget first turns off the collider, so Mouse messages no longer reach the bottle,
		// and hides help and shadow; by 1.5 s the target shows, and the bottle is hidden at the
		// origin.
		bottle.SendMessage("MoveToTarget");
		Assert.False(milk.collider2D.enabled || milk.myHelp.activeSelf || milk.Shadow.activeSelf);
		Engine.Run(1.5f);
		Assert.True(target.activeSelf);
		Assert.False(bottle.activeSelf);
		Assert.Equal(new Vector3(), bottle.transform.position);

		// One ShowBubble per bubble; Finish then destroys Vetban and the target and brings the
		// bottle back.
		target.SendMessage("ShowBubble");
		target.SendMessage("ShowBubble");
		Assert.True(wash.Bubble.All(b => b.activeSelf));
		Assert.True(Plays(wash.audio, "bubble"));
		target.SendMessage("Finish");
		Assert.True(Gone(wash.Vetban) && Gone(target));
		Assert.True(bottle.activeSelf);
		Engine.Run(0.5f);
		Assert.Equal(slide.posNew, bottle.transform.position);
		// Voisen stays hidden through the 0.5 s slide home and shows by 1.4 s after Finish.
		Assert.False(milk.Voisen.activeSelf);
		Engine.Run(0.9f);
		Assert.True(milk.Voisen.activeSelf);
	}

	[Fact]
	public void BodyWash_AnimationEventsRunTheStep()
	{
		GameObject body = Hidden("Suatam");
		Animator animator = body.AddComponent<Animator>();
		body.AddComponent<AudioSource>();
		Suatam wash = body.AddComponent<Suatam>();
		wash.effSoap = Hidden("EffSoap");
		wash.audioeff = Clip("wash");
		wash.NextItem = Waiting("Next").GetComponent<ActiveToPlay>();
		wash.eff = eff;
		wash.EffPos = body.transform;
		wash.SoundPlay = se;
		// The object is activated only after every field is set, so anything the component does on
		// activation sees them wired.
		body.SetActive(true);

		// Each message stands in for an animation event, so the steps run without any animation
		// clip; RunAnimation is expected to set the integer parameter state to 1.
		body.SendMessage("RunAnimation");
		Assert.Equal(1, animator.GetInteger("state"));
		body.SendMessage("PlayAudio");
		Assert.True(Plays(wash.audio, "wash"));
		body.SendMessage("ShowEffSoap");
		Assert.True(wash.effSoap.activeSelf && Effect());
		Assert.True(Plays(se.audio, "done"));
		body.SendMessage("Next");
		Assert.True(wash.NextItem.collider2D.enabled);
	}

	[Fact]
	public void Shower_WaterWhileHeldAndActiveVoisenMakesItPlayable()
	{
		Camera();
		DrapItem drap = Waiting("Voisen");
		GameObject shower = drap.gameObject;
		shower.AddComponent<AudioSource>();
		shower.AddComponent<GetLocalPosToUseDrap>();
		Voisen voisen = shower.AddComponent<Voisen>();
		voisen.audio_xanuoc = Clip("water");
		voisen.effWater = Hidden("Water");

		// The local position is set before ActiveVoisen, and the shower is expected back at this
		// same local (2,1,0) after release.
		shower.transform.localPosition = new Vector3(2f, 1f, 0f);
		shower.SendMessage("ActiveVoisen");
		Assert.True(drap.collider2D.enabled);
		// With time scale 0 a press must start neither water nor sound.
		Time.timeScale = 0f;
		Mouse(shower, "OnMouseDown");
		Assert.False(voisen.effWater.activeSelf || voisen.audio.isPlaying);
		Time.timeScale = 1f;

		// Water and its clip start after a press and drag and last only until release; 0.5 s after
		// release the shower is back at (2,1,0).
		Mouse(shower, "OnMouseDown");
		Mouse(shower, "OnMouseDrag");
		Engine.Run(1f);
		Assert.True(voisen.effWater.activeSelf);
		Assert.True(Plays(voisen.audio, "water"));
		Mouse(shower, "OnMouseUp");
		Assert.False(voisen.effWater.activeSelf || voisen.audio.isPlaying);
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(2f, 1f, 0f), shower.transform.localPosition);
	}

	[Fact]
	public void RinseBubbles_TouchedBubblesGoThenShowerLeaves()
	{
		GameObject shower = new GameObject("Voisen");
		shower.transform.position = new Vector3(4f, 0f, 0f);
		shower.AddComponent<BoxCollider2D>();
		DrapItem drap = shower.AddComponent<DrapItem>();
		// The shower is expected to be destroyed 0.5 s after the last bubble goes.
		shower.AddComponent<TweenManager>().TimeMove = 0.5f;
		GameObject water = new GameObject("Water");
		water.transform.parent = shower.transform;
		ClearBubble_Screen2 clear = water.AddComponent<ClearBubble_Screen2>();
		clear.TagClean = "Bubble";
		clear.HelpTarget = new GameObject("Help");
		clear.effDrap = new GameObject("EffWater");
		clear.eff = eff;
		clear.TransformEff = water.transform;
		clear.Parent = drap;
		clear.NextItem = Waiting("Next").GetComponent<ActiveToPlay>();
		clear.SoundPlay = se;
		// Both bubbles carry the TagClean tag; the assertions expect the step to finish only after
		// the second one is gone.
		SoapDestroy[] bubbles = new SoapDestroy[2];
		for (int i = 0; i < 2; i++)
		{
			bubbles[i] = new GameObject("Bubble").AddComponent<SoapDestroy>();
			bubbles[i].gameObject.tag = "Bubble";
			bubbles[i].gameObject.AddComponent<BoxCollider2D>();
		}

		// Stay sends one trigger contact per frame; this call stops as soon as the bubble's x
		// scale drops below 0.9.
		Stay(water, bubbles[0], () => bubbles[0].transform.localScale.x < 0.9f);
		// While paused, up to 200 more contacts must not shrink it below 0.85, so shrinking
		// advances only with scaled time.
		Time.timeScale = 0f;
		Stay(water, bubbles[0], () => false);
		Time.timeScale = 1f;
		Assert.True(bubbles[0].transform.localScale.x > 0.85f);
		Stay(water, bubbles[0], () => Gone(bubbles[0]));
		Assert.True(Gone(bubbles[0]));
		// After the first bubble the help hint is hidden, but the done sound and next item wait
		// for the last bubble.
		Assert.False(clear.HelpTarget.activeSelf);
		Assert.False(se.audio.isPlaying || clear.NextItem.collider2D.enabled);

		Stay(water, bubbles[1], () => Gone(bubbles[1]));
		// One more frame runs after the last bubble is destroyed before the finish is checked.
		Engine.Run(Frame);
		Assert.True(Plays(se.audio, "done") && Effect());
		Assert.False(clear.effDrap.activeSelf);
		Assert.True(clear.NextItem.collider2D.enabled);
		Engine.Run(0.5f);
		Assert.True(Gone(shower));
	}

	[Fact]
	public void WipeCrumbs_CrumbFadesThenNapkinGoesHomeAndIsDestroyed()
	{
		DrapItem napkin = Tool("Khangiay", new Vector3(5f, 0f, 0f));
		napkin.gameObject.AddComponent<AudioSource>();
		ClearVunbanh wipe = napkin.gameObject.AddComponent<ClearVunbanh>();
		wipe.Firework = eff;
		wipe.SoundPlay = se;
		wipe.audioClean = Clip("wipe");
		SpriteRenderer crumb = Layer("Vunthucan", 1f);

		napkin.transform.position = new Vector3();
		// Wiping fades the crumb's alpha and plays the wipe clip, but the firework waits until the
		// crumb is destroyed.
		Stay(napkin.gameObject, crumb, () => crumb.color.a < 0.9f);
		Assert.True(Plays(wipe.audio, "wipe"));
		Assert.False(Effect());
		Stay(napkin.gameObject, crumb, () => Gone(crumb));
		Assert.True(Gone(crumb));
		Assert.True(Effect() && Plays(se.audio, "done"));
		// The napkin survives 0.4 s after the crumb is gone and is destroyed by 0.5 s.
		Engine.Run(0.4f);
		Assert.False(Gone(napkin));
		Engine.Run(0.1f);
		Assert.True(Gone(napkin));
	}

	[Fact]
	public void FaceCream_FourLayersThenDoneAndCreamSoaksIn()
	{
		DrapItem tool = Tool("Kem", new Vector3(5f, 0f, 0f));
		ShowKem kem = tool.gameObject.AddComponent<ShowKem>();
		// Help objects pair with cream layers by index: filling layer i to full alpha is expected
		// to destroy Help[i].
		kem.Help = Enumerable.Range(1, 4).Select(i => new GameObject("Help" + i)).ToArray();
		kem.eff = eff;
		kem.TransformEff = tool.transform;
		kem.drap = tool;
		kem.NextItem = Waiting("Next").gameObject;
		kem.ClearKemduongDa = new GameObject("Clear").AddComponent<ClearKemduong>();
		kem.ClearKemduongDa.enabled = false;
		SpriteRenderer[] layers = Enumerable.Range(1, 4).Select(i => Layer("Kemduongmat" + i, 0f)).ToArray();

		tool.transform.position = new Vector3();
		for (int i = 0; i < 4; i++)
		{
			// No sound may play while layers are filling; the done sound comes only after the
			// fourth.
			Assert.False(se.audio.isPlaying);
			Stay(tool.gameObject, layers[i], () => layers[i].color.a >= 1f);
			Assert.True(Gone(kem.Help[i]));
		}
		Assert.True(Plays(se.audio, "done") && Effect());
		Assert.False(tool.collider2D.enabled);
		// By 1.1 s the tool is home, ClearKemduong is enabled and the next item's collider is on.
		Engine.Run(1.1f);
		Assert.Equal(new Vector3(5f, 0f, 0f), tool.transform.position);
		Assert.True(kem.ClearKemduongDa.enabled);
		Assert.True(kem.NextItem.GetComponent<Collider2D>().enabled);
		// While paused, 3 s of run time must leave every layer, but 2 s at normal speed clears all
		// four, so soaking in runs on scaled time.
		Time.timeScale = 0f;
		Engine.Run(3f);
		Assert.DoesNotContain(layers, Gone);
		Time.timeScale = 1f;
		Engine.Run(2f);
		Assert.True(layers.All(Gone));
	}

	[Fact]
	public void BodyLotion_ThreeLayersHandHintsToTheNextItem()
	{
		DrapItem tool = Tool("Kemthe", new Vector3(5f, 0f, 0f));
		showKemduongda lotion = tool.gameObject.AddComponent<showKemduongda>();
		lotion.Help = Enumerable.Range(1, 3).Select(i => new GameObject("Help" + i)).ToArray();
		lotion.eff = eff;
		lotion.TransformEff = tool.transform;
		lotion.drap = tool;
		DrapItem next = Waiting("Next");
		// Help2 starts as three empty slots; afterwards it must equal the lotion's Help array
		// element by element, so pressing the next item shows those hints.
		next.Help2 = new GameObject[3];
		lotion.NextItem = next.GetComponent<ActiveToPlay>();
		lotion.ClearKemduongthe = new GameObject("Clear").AddComponent<ClearKemduongthe>();
		lotion.ClearKemduongthe.enabled = false;
		SpriteRenderer[] layers = Enumerable.Range(1, 3).Select(i => Layer("Kemduongthe" + i, 0f)).ToArray();

		for (int i = 0; i < 3; i++)
		{
			Stay(tool.gameObject, layers[i], () => layers[i].color.a >= 1f);
			Assert.False(lotion.Help[i].activeSelf);
		}
		Assert.Equal(lotion.Help, next.Help2);
		Assert.True(Plays(se.audio, "done") && Effect());
		Engine.Run(1.1f);
		Assert.True(lotion.ClearKemduongthe.enabled);
		// Pressing the now playable next item shows all three hints the lotion had hidden.
		Mouse(next.gameObject, "OnMouseDown");
		Assert.True(lotion.Help.All(h => h.activeSelf));
		Engine.Run(2f);
		Assert.True(layers.All(Gone));
	}

	[Fact]
	public void FaceMask_FadesInThenToolHomeAndNextShown()
	{
		DrapItem tool = Tool("Mask", new Vector3(5f, 0f, 0f));
		GameObject tip = new GameObject("Tip");
		tip.transform.parent = tool.transform;
		Tomatla mask = tip.AddComponent<Tomatla>();
		SpriteRenderer face = Layer("Mat", 0f);
		mask.Target = face.gameObject;
		mask.Parent = tool.gameObject;
		mask.effDone = eff;
		mask.NextItem = Hidden("Next");
		mask.SoundPlay = se;

		tool.transform.position = new Vector3();
		// At half alpha there is still no effect; it fires with the done sound only at full alpha.
		Stay(tip, face, () => face.color.a >= 0.5f);
		Assert.False(Effect());
		Stay(tip, face, () => face.color.a >= 1f);
		Assert.True(Effect() && Plays(se.audio, "done"));
		Assert.False(tool.collider2D.enabled);
		// The tool is home after 0.5 s, and NextItem shows only after a further 0.5 s.
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(5f, 0f, 0f), tool.transform.position);
		Assert.False(mask.NextItem.activeSelf);
		Engine.Run(0.5f);
		Assert.True(mask.NextItem.activeSelf);
	}

	[Fact]
	public void NoseSpots_SnapThenSpotRemovedAndGroupSlidesOff()
	{
		GameObject group = new GameObject("Gr1");
		TweenManager slide = group.AddComponent<TweenManager>();
		slide.posNew = new Vector3(-20f, 0f, 0f);
		slide.TimeMove = 0.5f;
		DrapItem tool = Tool("Nhip", new Vector3(5f, 0f, 0f));
		// The tool is a child of the group that slides to (-20,0,0); both are expected to be
		// destroyed together at the end.
		tool.transform.parent = group.transform;
		Trimun_mui trim = tool.gameObject.AddComponent<Trimun_mui>();
		trim.Target = new GameObject("Mui");
		trim.Target.AddComponent<BoxCollider2D>();
		trim.Target.transform.position = new Vector3(1f, 2f, 0f);
		trim.SoundPlay = se;
		trim.EffDone = eff;
		trim.Mun = new GameObject("Mun");
		trim.Voisen1 = new GameObject("Voisen1");
		trim.Khanmat = new GameObject("Khanmat");
		trim.CurGr = group;
		trim.NextGr = Hidden("Gr2");

		// On touching Mui the tool snaps to its position (1,2,0), loses its collider and is held
		// there until 3 s.
		tool.gameObject.SendMessage("OnTriggerEnter2D", trim.Target.GetComponent<Collider2D>());
		Assert.Equal(trim.Target.transform.position, tool.transform.position);
		Assert.False(tool.collider2D.enabled);
		Engine.Run(2.9f);
		Assert.False(Gone(trim.Mun));
		Assert.Equal(trim.Target.transform.position, tool.transform.position);
		// At 3 s Mun, Voisen1 and Khanmat are destroyed with effect and sound; then every 0.5 s:
		// tool home, NextGr shown, group and tool destroyed.
		Engine.Run(0.1f);
		Assert.True(Gone(trim.Mun) && Gone(trim.Voisen1) && Gone(trim.Khanmat));
		Assert.True(Effect() && Plays(se.audio, "done"));
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(5f, 0f, 0f), tool.transform.position);
		Engine.Run(0.5f);
		Assert.True(trim.NextGr.activeSelf);
		Engine.Run(0.5f);
		Assert.True(Gone(group) && Gone(tool));
	}

	[Fact]
	public void DragTool_FollowsMouseGoesHomeAndStoppedToolWaits()
	{
		Camera();
		DrapItem tool = Tool("Tool", new Vector3(5f, 0f, 2f));
		tool.Help2 = new[] { Hidden("Hint") };
		GameObject go = tool.gameObject;
		// The mouse has z -10, but the drag keeps the tool's own z of 2, giving (1,2,2).
		Input.mousePosition = new Vector3(1f, 2f, -10f);

		// While paused, press and drag must not move the tool.
		Time.timeScale = 0f;
		Mouse(go, "OnMouseDown");
		Mouse(go, "OnMouseDrag");
		Assert.Equal(new Vector3(5f, 0f, 2f), go.transform.position);
		Time.timeScale = 1f;

		// Pressing shows the Help2 hint and release hides it; the tool is back home 0.5 s after
		// release.
		Mouse(go, "OnMouseDown");
		Assert.True(tool.Help2[0].activeSelf);
		Mouse(go, "OnMouseDrag");
		Assert.Equal(new Vector3(1f, 2f, 2f), go.transform.position);
		Mouse(go, "OnMouseUp");
		Assert.False(tool.Help2[0].activeSelf);
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(5f, 0f, 2f), go.transform.position);

		// After StopMove, drags are ignored until ActiveToPlay.Active; GetLocal then takes the new
		// local (3,3,2) as the home the tool returns to.
		tool.StopMove();
		Mouse(go, "OnMouseDown");
		Mouse(go, "OnMouseDrag");
		Assert.Equal(new Vector3(5f, 0f, 2f), go.transform.position);
		go.GetComponent<ActiveToPlay>().Active();
		go.transform.localPosition = new Vector3(3f, 3f, 2f);
		go.AddComponent<GetLocalPosToUseDrap>().GetLocal();
		Mouse(go, "OnMouseDown");
		Mouse(go, "OnMouseDrag");
		Assert.Equal(new Vector3(1f, 2f, 2f), go.transform.position);
		Mouse(go, "OnMouseUp");
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(3f, 3f, 2f), go.transform.position);
	}
}
