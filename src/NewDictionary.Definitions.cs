/*
 * Holds a biology glossary as five term-to-definition tables, one method per range of first
 * letters, which OnSubmit reads through NewDictionary.definitionDict. Each method builds and
 * returns a new Dictionary on every call, so nothing is cached between calls. OnSubmit uses the
 * tables in three ways. For typed prefix suggestions it scans only the table that matches the
 * query's first character. For a definition it tries all five tables in order, and for related
 * terms it picks one table at random. Keys are lowercase, and many hold several words separated by
 * single spaces.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class NewDictionary : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances as a static field, but none of the code here adds to it; the five
    /// methods below fill and return their own dictionaries instead.
    /// </summary>
    public static Dictionary<string, string> bio_definitions = new Dictionary<string, string>();

    // Term to full definition, split by the term's first character: One digits and a-c, Two d-h,
    // Three i-o, Four p-r, Five s-z.
    public Dictionary<string, string> One_Dictionary()
    {
        // A fresh dictionary on each call means a caller can change the returned table without
        // affecting later calls, while every lookup pays the cost of rebuilding it. The default
        // comparer is case-sensitive, so keys must stay lowercase to match the lowercased text
        // that Getdef passes on.
        Dictionary<string, string> definitions = new Dictionary<string, string>();
        // Add throws an ArgumentException on a repeated key, so each term may appear only once per
        // method.
        definitions.Add("cell wall", "A rigid layer outside the cell membrane of plant, fungal and bacterial cells that gives the cell support and shape.");
        // With this table drawn, GetRelatedTerms for "blood cell" tests the words "blood" and
        // "cell" against every key. It collects "cell wall", "cell membrane" and "blood pressure",
        // and skips "blood cell" itself.
        definitions.Add("blood cell", "Any cell found in the blood, such as a red blood cell, a white blood cell or a platelet.");
        definitions.Add("body system", "A group of organs working together to carry out one major function of the body, such as digestion or breathing.");
        definitions.Add("cell membrane", "The thin, partly permeable layer of lipids and proteins around a cell that controls what enters and leaves it.");
        definitions.Add("blood pressure", "The force that circulating blood puts on the walls of the arteries as the heart pumps.");
        definitions.Add("binomial system", "The way of naming each species with two Latin words, the genus followed by the species.");
        // A term listed under the wrong letter range would still be found by GetDefinition, which
        // searches all five tables, but never by RealTimeInputWords. That method looks only in the
        // table chosen by the query's first character: typing "ac" scans only this one.
        definitions.Add("active transport", "The movement of substances across a membrane against their concentration gradient, using energy from ATP.");
        definitions.Add("chromosome", "A thread-like structure of DNA and protein in the nucleus that carries the genes.");
        return definitions;
    }

    public Dictionary<string, string> Two_Dictionary()
    {
        Dictionary<string, string> definitions = new Dictionary<string, string>();
        // Order within a table does not matter; only the first character of each key decides which
        // method it belongs to.
        definitions.Add("germ cell", "A cell that gives rise to the gametes of an organism that reproduces sexually.");
        definitions.Add("guard cell", "One of a pair of cells around a stoma that open and close it to control gas exchange and water loss.");
        definitions.Add("homeostasis", "The keeping of a stable internal environment, such as body temperature and blood sugar, despite outside changes.");
        definitions.Add("daughter cell", "Either of the cells formed when a parent cell divides by mitosis or meiosis.");
        definitions.Add("epithelial cell", "A cell of the tissue that lines the surfaces and cavities of the body, such as the skin and the gut.");
        definitions.Add("digestive system", "The organs that break food down into small molecules and absorb them, from the mouth to the intestines.");
        definitions.Add("endocrine system", "The glands that release hormones into the blood to control growth, metabolism and other body processes.");
        // Related-term matching uses substrings, so a search word "system" picks up "ecosystem" as
        // well as "digestive system" and "endocrine system".
        definitions.Add("ecosystem", "A community of living things together with the non-living parts of the environment they interact with.");
        return definitions;
    }

    public Dictionary<string, string> Three_Dictionary()
    {
        Dictionary<string, string> definitions = new Dictionary<string, string>();
        definitions.Add("mast cell", "An immune cell in connective tissue that releases histamine during inflammation and allergic reactions.");
        // Synonyms such as "neuron" are only named inside definitions; GetDefinition matches whole
        // keys exactly, so looking up "neuron" reports it as not found.
        definitions.Add("nerve cell", "A cell that carries electrical impulses through the nervous system; also called a neuron.");
        definitions.Add("muscle cell", "A long cell that can contract, making up muscle tissue.");
        definitions.Add("immune system", "The cells, tissues and organs that defend the body against pathogens.");
        definitions.Add("nervous system", "The brain, spinal cord and nerves, which carry signals that coordinate the body.");
        definitions.Add("muscular system", "All the muscles of the body, which move the skeleton, pump blood and move food along the gut.");
        definitions.Add("lymphatic system", "The network of vessels and nodes that returns tissue fluid to the blood and helps fight infection.");
        // Keys are matched exactly, so only the singular "mitochondrion" gets a definition and
        // "mitochondria" does not.
        definitions.Add("mitochondrion", "The organelle where aerobic respiration releases energy from glucose as ATP.");
        return definitions;
    }

    public Dictionary<string, string> Four_Dictionary()
    {
        Dictionary<string, string> definitions = new Dictionary<string, string>();
        // This table holds nine entries while the others hold eight; the methods need not be the
        // same size.
        definitions.Add("phenotype", "The observable characteristics of an organism, produced by its genes and its environment.");
        definitions.Add("plant cell", "A eukaryotic cell with a cell wall, chloroplasts and a large vacuole, found in plants.");
        definitions.Add("root system", "All the roots of a plant, which anchor it and take up water and minerals from the soil.");
        definitions.Add("portal system", "A set of blood vessels that carries blood from one capillary bed to another, such as from the gut to the liver.");
        // A three-word key such as this one is split into "red", "blood" and "cell" when it
        // becomes the search term for related terms.
        definitions.Add("red blood cell", "A blood cell without a nucleus that carries oxygen bound to haemoglobin.");
        definitions.Add("photosynthesis", "The process by which plants use light energy to make glucose and oxygen from carbon dioxide and water.");
        definitions.Add("pituitary gland", "A small gland at the base of the brain that releases hormones controlling many other glands.");
        definitions.Add("prokaryotic cell", "A cell without a nucleus or membrane-bound organelles, such as a bacterium.");
        definitions.Add("pollen tube", "The tube that grows from a pollen grain down the style to carry the male gamete to the ovule.");
        return definitions;
    }

    public Dictionary<string, string> Five_Dictionary()
    {
        Dictionary<string, string> definitions = new Dictionary<string, string>();
        // Terms from 's' to 'z' are all kept here, so a prefix such as "w" typed in the search box
        // scans only this table.
        definitions.Add("stem cell", "An unspecialised cell that can divide and develop into many kinds of specialised cell.");
        definitions.Add("sperm cell", "The male gamete of an animal, which swims to the egg using its tail.");
        definitions.Add("target cell", "A cell with receptors for a particular hormone, so that the hormone acts on it.");
        definitions.Add("transpiration", "The loss of water vapour from a plant, mostly through the stomata of its leaves.");
        definitions.Add("urinary system", "The kidneys, ureters, bladder and urethra, which filter the blood and remove urine.");
        definitions.Add("skeletal system", "The bones, cartilage and ligaments that support the body, protect organs and allow movement.");
        // Either blood-cell key matches any of its words in a related-term search, so "white blood
        // cell" also turns up for a search on "stem cell".
        definitions.Add("white blood cell", "A blood cell of the immune system that fights infection.");
        definitions.Add("vascular system", "The tissues that carry fluids through an organism, such as xylem and phloem in plants or blood vessels in animals.");
        return definitions;
    }
}
