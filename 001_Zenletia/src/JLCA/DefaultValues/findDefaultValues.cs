
/*
 * Looks up a fixed set of symbol atoms from SymbolTable, creates one message atom, and binds two
 * rule closures into an evaluator environment under two of those symbols.
 * DefaultValuesLoader.initialize is the entry point. It first calls PrimitivesInitializer, then
 * binds the find-default-values and insert-default-value symbols to new RuleClosure objects, and
 * both closures get the same environment and globals. The shared state is the static fields of
 * SymbolNames and DefaultValueMessages. The runtime sets them no later than the first access to
 * each class, so the first call to initialize also causes every symbol in SymbolNames to be looked
 * up.
 */
using Zenletia.JLCA.DefaultValues;  

namespace  Zenletia.JLCA.DefaultValues{

  /// <summary>
  /// Has no fields and one static method, so it is used without creating an instance.
  /// </summary>
  public class PrimitivesInitializer 
  {
    /// <summary>
    /// The body has no statements, so calling this leaves env exactly as it was passed in.
    /// </summary>
    public static void  initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
    {
    }
  } // end of PrimitivesInitializer
  /// <summary>
  /// Each field is a public static SymbolAtom obtained by passing its spelled name to
  /// SymbolTable.getSymbol. The initializers run in the order they are written, once, when the
  /// class is initialized.
  /// </summary>
  public class SymbolNames
  {
    /// <summary>
    /// Field names do not always repeat the spelled symbol. AssignSymbol looks up "%=", and
    /// FirstSegmentSymbol and SecondSegmentSymbol look up "s1" and "s2", so match parsed input by
    /// the string, not by the field name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockBraceSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("llave-b");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodyInitializeCompSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body-initialize-comp");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondSegmentSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstSegmentSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WdSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wd");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicateSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
    /// <summary>
    /// DefaultValuesLoader.initialize binds this symbol to the RuleClosure built with 2 as its
    /// first argument.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertDefaultValueSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-default-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertySymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property");
    /// <summary>
    /// This string and the one for SegmentPossibleDefaultValuesSymbol spell "posible" with one s,
    /// including the asterisks. Any other lookup meant to reach the same symbol has to match this
    /// spelling character for character.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PossibleDefaultValuesSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*posible-default-values*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialCaseToolbarButtonSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-case-toolbarbutton");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentPossibleDefaultValuesSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg-posible-default-values");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BraceSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("llave");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSetFuncSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t-setfunc");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeValueSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetFuncInBodySymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setfunc-in-body");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceInBodySymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance-in-body");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashDvSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-dv");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodyResultSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body-res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TextSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("text");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHashSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
    /// <summary>
    /// DefaultValuesLoader.initialize binds this symbol to the RuleClosure built with 0 as its
    /// first argument.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindDefaultValuesSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-default-values");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%upgrade-todo");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodySymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeySymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableToSegmentSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable->segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
  } // end of SymbolNames
  /// <summary>
  /// Holds a single StringAtom that is created once at type initialization. Every reader of the
  /// field gets that same object unless the field is assigned again.
  /// </summary>
  public class DefaultValueMessages
  {
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertingDefaultValueMessage=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Inserting default value....");
  } // end of DefaultValueMessages
  /// <summary>
  /// Derives from FileBase. Until initialize runs, this loader has put nothing into any
  /// environment.
  /// </summary>
  public class DefaultValuesLoader : Zenletia.Kablok.Runtime.utils.FileBase
  {
    /// <summary>
    /// Works in a fixed order: it calls the primitives step, then makes two bindings. An exception
    /// from any step propagates to the caller, and the steps after it do not run.
    /// </summary>
    public int  initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
    {
      // Runs before the two bindings, so anything this step defines in env would already exist
      // when the closures are created.
      PrimitivesInitializer.initializeprimitives(env);
      // The new closure receives the same env it is being bound into, plus globals.
      // forceAllSolutions is called on the value that defineVariable returns, not on the closure
      // itself.
      env.defineVariable(SymbolNames.FindDefaultValuesSymbol, new RuleClosure(0,env,globals)).forceAllSolutions();
      // Same steps as the previous line, differing only in the symbol and in passing 2 instead of
      // 0 as the first RuleClosure argument.
      env.defineVariable(SymbolNames.InsertDefaultValueSymbol, new RuleClosure(2,env,globals)).forceAllSolutions();
      // This is the only return statement, so every call that completes without an exception
      // yields 1.
      return 1;
    }
  } // end of DefaultValuesLoader
}//end of namespace Zenletia.JLCA.DefaultValues
