/*
 * Static builders that each create one GameObject through Obj and add a component to it. Renderer,
 * Button, Text and Animator all start from Obj, Objects repeats Renderer, and Sprites makes bare
 * sprites named by index.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Small helpers for building scenes in code, as Unity's editor would lay them out.
    /// </summary>
    public static class Kit
    {
        public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, bool active = true)
        {
            var go = new GameObject(name);
            if (parent != null)
            {
                go.transform.SetParent(parent);
            }
            // Unity's transform.position is in world space and is set after parenting, so x and y
            // are world coordinates: a child lands at (x, y) wherever its parent is.
            go.transform.position = new Vector3(x, y, 0);
            // Activation is set last, so an object made with active false is fully built and then
            // hidden. Any children added to it later are inactive in the hierarchy too.
            go.SetActive(active);
            return go;
        }

        /// <summary>
        /// Names run from prefix plus 0 to prefix plus count minus 1: Sprites("lens", 3) gives
        /// lens0, lens1 and lens2.
        /// </summary>
        public static Sprite[] Sprites(string prefix, int count)
        {
            var sprites = new Sprite[count];
            for (int i = 0; i < count; i++)
            {
                sprites[i] = new Sprite(prefix + i);
            }
            return sprites;
        }

        public static SpriteRenderer Renderer(string name, Transform parent, string sprite, float x = 0, float y = 0, bool active = true)
        {
            SpriteRenderer renderer = Obj(name, parent, x, y, active).AddComponent<SpriteRenderer>();
            renderer.sprite = new Sprite(sprite);
            return renderer;
        }

        /// <summary>
        /// Each object is named, and given a sprite, as prefix plus its index. It sits at the world
        /// origin and stays hidden unless active is true.
        /// </summary>
        public static GameObject[] Objects(string prefix, int count, Transform parent, bool active = false)
        {
            var objects = new GameObject[count];
            for (int i = 0; i < count; i++)
            {
                objects[i] = Renderer(prefix + i, parent, prefix + i, 0, 0, active).gameObject;
            }
            return objects;
        }

        /// <summary>
        /// The Image's sprite takes the button's name, and onClick gets the action as a listener,
        /// so a click runs it.
        /// </summary>
        public static Button Button(string name, Transform parent, Action onClick, bool interactable = true)
        {
            Button button = Obj(name, parent).AddComponent<Button>();
            button.gameObject.AddComponent<Image>().sprite = new Sprite(name);
            button.interactable = interactable;
            button.onClick.AddListener(onClick);
            return button;
        }

        public static T Box<T>(GameObject go, float width, float height) where T : Collider2D, new()
        {
            T collider = go.AddComponent<T>();
            collider.size = new Vector3(width, height, 0);
            return collider;
        }

        public static Text Text(string name, Transform parent)
        {
            return Obj(name, parent).AddComponent<Text>();
        }

        /// <summary>
        /// Unlike Obj, an Animator object starts inactive unless active is true.
        /// </summary>
        public static Animator Animator(string name, Transform parent = null, bool active = false)
        {
            return Obj(name, parent, 0, 0, active).AddComponent<Animator>();
        }
    }
}
