/*
 * Builds small GameObject trees and checks the Transform and GameObject extension helpers. These
 * cover lookups by name, path, tag and component, reparenting with a given local pose, and layer
 * propagation. They also cover GameObjectProperty's priority-based visibility across attached
 * objects and, at the end, the particle emission helpers.
 */
using UnityEngine;
using Xunit;

public class HierarchyHelperTests
{
	/// <summary>
	/// Parents the new object without keeping its world position, so its local pose stays at the
	/// defaults.
	/// </summary>
	static Transform Node(string name, Transform parent)
	{
		Transform t = new GameObject(name).transform;
		t.SetParent(parent, false);
		return t;
	}

	[Fact]
	public void TransformHelpersFindWalkAndListTheHierarchy()
	{
		Transform root = Node("root", null);
		Transform arm = Node("arm", root);
		Transform hand = Node("hand", arm);
		Transform leg = Node("leg", root);
		arm.tag = hand.tag = "Limb";
		Renderer handRenderer = hand.gameObject.AddComponent<Renderer>();
		leg.gameObject.AddComponent<Renderer>();

		Assert.Same(root, root.TopParent());
		Assert.Same(root, hand.TopParent());
		Assert.Same(hand, root.GetChild("hand"));
		Assert.Same(hand, root.GetChildByPath("root/arm/hand"));
		// Only direct children, in sibling order; hand, under arm, is not listed.
		Assert.Equal(new[] { arm, leg }, root.GetChildren().ToArray());
		Assert.Equal(new[] { handRenderer }, root.GetChildren<Renderer>("hand").ToArray());
		Assert.Equal(new[] { arm }, root.GetChildrenByTag("Limb"));
		// Without the second argument only direct children match the tag; with true the search
		// reaches hand as well.
		Assert.Equal(new[] { arm, hand }, root.GetChildrenByTag("Limb", true));
		Transform[] found = new Transform[4];
		// Returns how many transforms carry a Renderer and writes them into found, hand before
		// leg; the array is larger than needed.
		Assert.Equal(2, root.GetEnumChildren<Renderer>(found));
		Assert.Equal(new[] { hand, leg }, new[] { found[0], found[1] });

		leg.localPosition = Vector3.one;
		leg.SetParentEx(arm, Vector3.up, Quaternion.identity, Vector3.one);
		Assert.Same(arm, leg.parent);
		Assert.Equal(Vector3.up, leg.localPosition);
		// leg, now moved next to hand under arm, is the result even though the list also names a
		// bone that doesn't exist.
		Assert.Same(leg, root.gameObject.GetNearestBone(hand, new[] { "leg", "missing" }));
	}

	[Fact]
	public void GameObjectHelpersSetLayersAndVisibilityDownTheirChildren()
	{
		Transform root = Node("body", null);
		Transform child = Node("part", root);
		GameObject attached = new GameObject("attached");
		Renderer childRenderer = child.gameObject.AddComponent<Renderer>();
		Renderer attachedRenderer = attached.AddComponent<Renderer>();

		root.gameObject.SetLayerRecursively(5);
		Assert.Equal(5, child.gameObject.layer);
		Assert.Same(child.gameObject, GameObjectEx.FindChild(root.gameObject, "part"));

		// A property hides the renderers under its object and, unless onlySelf, its child
		// properties; a lower priority can't undo a higher one.
		root.gameObject.MakeSureComponent2<GameObjectProperty>().AddChild(attached.MakeSureComponent2<GameObjectProperty>());
		root.gameObject.SetVisible2(false, 2);
		Assert.False(childRenderer.enabled || attachedRenderer.enabled || attached.IsVisibled());
		root.gameObject.SetVisible2(true, 1);
		Assert.False(root.gameObject.IsVisibled());
		root.GetComponent<GameObjectProperty>().SetVisible(true, 2, true);
		Assert.True(childRenderer.enabled);
		Assert.False(attachedRenderer.enabled);

		ParticleSystem particles = root.gameObject.AddComponent<ParticleSystem>();
		particles.SetEmissionRate(25f);
		particles.EnableEmission(false);
		Assert.Equal(25f, particles.GetEmissionRate());
		Assert.False(particles.emission.enabled);
	}
}
