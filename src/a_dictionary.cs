/*
 * Holds the trivia term lists. Five methods each build and return a fresh dictionary that maps a
 * term to its short clue, and a sixth returns an empty one. Awake stores the component in a static
 * field so other scripts reach the lists through it, and CourseCompletion sums the counts of the
 * first five. Because every call builds a new dictionary, callers can change the result without
 * affecting later calls, and each call pays the cost of rebuilding it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class a_dictionary : MonoBehaviour {

    /// <summary>
    /// Set in Awake so other scripts can reach the trivia clues.
    /// </summary>
    public static a_dictionary triviaDictionary;

    private void Awake() {
        // This must run before any script reads triviaDictionary, because until then the static
        // field is null. If several objects carry this component, the last one to wake overwrites
        // the field.
        triviaDictionary = GetComponent<a_dictionary>();
    }

    

    /// <summary>
    /// Returns an empty dictionary, so its Count is 0.
    /// </summary>
    public Dictionary<string, string> Six_Dictionary() {
        Dictionary<string, string> triviaDictionary = new Dictionary<string, string>(); 
        return triviaDictionary;
        
    }

    // The same terms as NewDictionary, each with the short clue asked as the trivia question.
    public Dictionary<string, string> One_Dictionary() {
        // The local shares the static field's name and hides it inside this method. The entries
        // therefore go into the new local dictionary, and the static field is left untouched.
        Dictionary<string, string> triviaDictionary = new Dictionary<string, string>();
        // Dictionary.Add throws ArgumentException on a duplicate key, so each term must appear
        // only once within a method. The same term in two different methods is allowed.
        triviaDictionary.Add("cell wall", "Rigid outer layer that supports plant cells");
        triviaDictionary.Add("blood cell", "Name for any red or white cell of the blood");
        triviaDictionary.Add("body system", "Group of organs with one main job in the body");
        triviaDictionary.Add("cell membrane", "Layer that controls what enters and leaves a cell");
        triviaDictionary.Add("blood pressure", "Force of blood pushing on artery walls");
        triviaDictionary.Add("binomial system", "Naming a species with a genus and a species name");
        triviaDictionary.Add("active transport", "Movement against a concentration gradient using energy");
        triviaDictionary.Add("chromosome", "Thread of DNA that carries the genes");
        return triviaDictionary;
    }

    /// <summary>
    /// Eight entries, like One, Three and Five.
    /// </summary>
    public Dictionary<string, string> Two_Dictionary() {
        Dictionary<string, string> triviaDictionary = new Dictionary<string, string>();
        triviaDictionary.Add("germ cell", "Cell line that gives rise to eggs and sperm");
        triviaDictionary.Add("guard cell", "Cell that opens and closes a stoma");
        triviaDictionary.Add("homeostasis", "Keeping the body's internal conditions steady");
        triviaDictionary.Add("daughter cell", "Cell formed when a parent cell divides");
        triviaDictionary.Add("epithelial cell", "Cell that lines body surfaces and cavities");
        triviaDictionary.Add("digestive system", "Organs that break down and absorb food");
        triviaDictionary.Add("endocrine system", "Glands that release hormones into the blood");
        triviaDictionary.Add("ecosystem", "Living community together with its surroundings");
        return triviaDictionary;
    }

    public Dictionary<string, string> Three_Dictionary() {
        Dictionary<string, string> triviaDictionary = new Dictionary<string, string>();
        triviaDictionary.Add("mast cell", "Immune cell that releases histamine");
        triviaDictionary.Add("nerve cell", "Cell that carries electrical impulses");
        triviaDictionary.Add("muscle cell", "Cell that contracts to make movement");
        triviaDictionary.Add("immune system", "The body's defence against pathogens");
        triviaDictionary.Add("nervous system", "Brain, spinal cord and nerves");
        triviaDictionary.Add("muscular system", "All the muscles of the body");
        triviaDictionary.Add("lymphatic system", "Vessels and nodes that return tissue fluid to the blood");
        triviaDictionary.Add("mitochondrion", "Organelle where aerobic respiration takes place");
        return triviaDictionary;
    }

    /// <summary>
    /// Nine entries, the only list longer than eight, which brings the total counted by
    /// CourseCompletion to 41.
    /// </summary>
    public Dictionary<string, string> Four_Dictionary() {
        Dictionary<string, string> triviaDictionary = new Dictionary<string, string>();
        triviaDictionary.Add("phenotype", "Observable traits of an organism");
        triviaDictionary.Add("plant cell", "Cell with a cell wall, chloroplasts and a large vacuole");
        triviaDictionary.Add("root system", "Roots that anchor a plant and take up water");
        triviaDictionary.Add("portal system", "Vessels joining one capillary bed to another");
        // "red blood cell" is a separate key from "blood cell" in One_Dictionary. Keys match only
        // exactly, so the two are never merged.
        triviaDictionary.Add("red blood cell", "Blood cell that carries oxygen");
        triviaDictionary.Add("photosynthesis", "Making glucose from light, carbon dioxide and water");
        triviaDictionary.Add("pituitary gland", "Gland at the base of the brain that controls other glands");
        triviaDictionary.Add("prokaryotic cell", "Cell with no nucleus, such as a bacterium");
        triviaDictionary.Add("pollen tube", "Tube that carries the male gamete to the ovule");
        return triviaDictionary;
    }

    /// <summary>
    /// Last list included in the course total. Its keys are lowercase, as in every other list.
    /// </summary>
    public Dictionary<string, string> Five_Dictionary() {
        Dictionary<string, string> triviaDictionary = new Dictionary<string, string>();
        triviaDictionary.Add("stem cell", "Unspecialised cell that can become many cell types");
        triviaDictionary.Add("sperm cell", "Male gamete that swims with a tail");
        triviaDictionary.Add("target cell", "Cell that has receptors for a hormone");
        triviaDictionary.Add("transpiration", "Loss of water vapour from the leaves");
        triviaDictionary.Add("urinary system", "Organs that filter blood and remove urine");
        triviaDictionary.Add("skeletal system", "Bones that support and protect the body");
        triviaDictionary.Add("white blood cell", "Blood cell that fights infection");
        triviaDictionary.Add("vascular system", "Tissues that carry fluids such as xylem and phloem");
        return triviaDictionary;
    }

}
