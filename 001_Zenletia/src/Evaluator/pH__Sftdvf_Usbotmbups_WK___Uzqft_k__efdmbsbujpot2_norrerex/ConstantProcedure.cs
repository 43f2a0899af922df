/*
 * Pattern-matching clauses for a source translator on the Kablok runtime. One ConstantProcedure
 * class serves twelve closures: apply picks the clause by closureid, matches the argument list
 * into a Frame, and runs the clause body in env extended by that frame. Interface translation
 * (closure 2) first defines empty Fields, Methods, Interfaces and Classes segments and installs
 * closures 3 to 8 under GroupFields. It then sorts the class body into those segments and
 * assembles Result from them. Matchers return a stream of frames, with KStream.theEmptyStream
 * meaning no match, and multi-step matches chain through flatmap and interleave with continuations
 * that reenter call by label.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{


/// <summary>
/// A closure atom whose behaviour is chosen by closureid. Every clause body, argument matcher and
/// continuation is a method of this class, so the ifinternalfunction, GenericInternalFunction and
/// GenericPromise objects built here can refer back to the same instance by integer label.
/// </summary>
public class ConstantProcedure:ClosureAtom{
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
   ifmethod (int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable @out=null;
// Cases are grouped by caller: 697-708 serve TranslateInterface (modifiers, then the fields and
// classes parts of Result), 709-712 serve BuildMemberSequence, 713-720 serve BuildProperties, and
// 721-724 serve the nested-interface part of TranslateInterface's Result.
switch (label) {
case 723 :
// Branch of the Interfaces test in Result that puts Segment, called with no arguments, in place of
// the nested-interface output.
@out = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals);
break;
case 724 :
// Other branch: maps closure 11 over the Interfaces segment. Each entry that GroupFields collected
// from an interface block is matched by MatchNestedInterfaceArgs and turned by
// ReportNestedInterface into a warning plus an Arrow of the declaration.
@out = env.lookupVariable(SymbolCatalog.MapSegment).apply(((Sexp)(new ConstantProcedure(11,env,globals))).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Interfaces).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals);
break;
case 721 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
break;
case 722 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
break;
case 719 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
break;
case 720 :
// Closes the profiling block opened in case 716 by executing FinishBlock on the Profiler value
// through MUtils.theexecuting, with no arguments. BuildProperties reaches this only after
// BuildProperty has produced Result, so the block brackets the property build.
@out = MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.FinishBlock),(Compound)Compound.nil),env.lookupVariable(SymbolCatalog.Profiler)).apply(Compound.nil,null,globals);
break;
case 717 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
break;
case 718 :
// One outcome of the first IsProfiling test yields FALSE (case 717) and the other yields the value
// of IsProfilingGetSet. That value is what the next ifinternalfunction, labels 719 and 720, tests
// before deciding on FinishBlock.
@out = env.lookupVariable(SymbolCatalog.IsProfilingGetSet);
break;
case 715 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
break;
case 716 :
// Opens a profiling block by executing StartBlock on the Profiler value, with GetSetFeatureLabel
// as its only argument. Case 720 runs the matching FinishBlock after the properties are built.
@out = MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.StartBlock),(Compound)Compound.nil),env.lookupVariable(SymbolCatalog.Profiler)).apply(((Sexp)InteropConstants.GetSetFeatureLabel).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals);
break;
case 713 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
break;
case 714 :
// Same test value as case 718, read here to decide on StartBlock before the property build.
@out = env.lookupVariable(SymbolCatalog.IsProfilingGetSet);
break;
case 711 :
// Branch that gives Segment with no arguments in place of the fields warning.
@out = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals);
break;
case 712 :
// Emits a warning about fields declared in an interface. PrintWarning receives
// LogFieldsInInterfaces, then the name RenameIfNeeded forms from Name, TypeName, CurrentClassName
// and ZeroAtom, then the value StringAppend builds from Name and FieldsLabel. BuildMemberSequence
// picks this case or case 711 from the IsEmptySegment test on Fields.
@out = env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogFieldsInInterfaces).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(SymbolCatalog.Name).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.CurrentClassName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, ((Sexp)InteropConstants.ZeroAtom).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)))),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Name).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, ((Sexp)InteropConstants.FieldsLabel).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))),null,globals);
break;
case 709 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
break;
case 710 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
break;
case 707 :
// Branch that gives Segment with no arguments in place of the classes output.
@out = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals);
break;
case 708 :
// Maps closure 10 over Classes. Closure 10 (MatchClassArgs, then MakeClassArrow) wraps each
// collected class declaration in Arrow.
@out = env.lookupVariable(SymbolCatalog.MapSegment).apply(((Sexp)(new ConstantProcedure(10,env,globals))).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Classes).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals);
break;
case 705 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
break;
case 706 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
break;
case 703 :
@out = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals);
break;
case 704 :
// Builds the structure that carries the interface's fields. A StructureSymbol call gets the name
// StringAppend forms from Name and FieldsLabel, then the elements ModifiersList yields for
// NewModifiers, then a BlockMarker over the Fields elements. That call is wrapped in Arrow and
// then in Segment. In these argument lists consFunc adds one element while appendFunc splices in
// the elements of a list value.
@out = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.StructureSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Name).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, ((Sexp)InteropConstants.FieldsLabel).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.ModifiersList).apply(env.lookupVariable(SymbolCatalog.NewModifiers).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.Fields).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals);
break;
case 701 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
break;
case 702 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
break;
case 699 :
// Leaves NewModifiers equal to Modifiers.
@out = env.setVariable(SymbolCatalog.NewModifiers,env.lookupVariable(SymbolCatalog.Modifiers));
break;
case 700 :
// Stores in NewModifiers a Segment of DefaultAccess() followed by the elements of Modifiers. For
// example, Modifiers holding one static element gives DefaultAccess(), static. TranslateInterface
// reaches this case or case 699 depending on HasAccessModifier, so a default access modifier is
// added on only one outcome of that test.
@out = env.setVariable(SymbolCatalog.NewModifiers,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DefaultAccess).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Modifiers).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals));
break;
case 697 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
break;
case 698 :
@out = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
break;

}
return (@out);
}

 /// <summary>
 /// Argument matcher for closure 2. It succeeds only for exactly one argument and binds TlSymbol to
 /// it: (a) matches, while () and (a b) give KStream.theEmptyStream. The frame itself is returned
 /// as the Flowable, and apply takes its head as the frame to adjoin.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTranslateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


      {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;

      if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
      {
                  cframe = cframe.addBinding(new Binding(SymbolCatalog.TlSymbol
                        ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        (exp.car)));

                  return cframe ;

      }
      return KStream.theEmptyStream;

      }}
 /// <summary>
 /// Clause body of closure 2. Its steps run in a fixed order because each reads variables that
 /// earlier steps define or set, and each step is forced with forceAllSolutions so its effects are
 /// done before the next starts. It returns the Result variable, looked up after
 /// RestoreEnvironment.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateInterface(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{

                  // SetEnvironment pairs with RestoreEnvironment at the end. The four collection
                  // segments are defined empty before grouping because CollectField,
                  // CollectMethod, CollectMember, CollectInterface and CollectClass each store
                  // AppendSegment of the current value back into them. GroupFields is then defined
                  // with closures 3 to 8, in that order.
                  env.lookupVariable(SymbolCatalog.SetEnvironment).apply(Compound.nil,null,globals).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.Fields,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals)))).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.Methods,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals)))).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.Interfaces,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals)))).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.Classes,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals)))).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.GroupFields,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConstantProcedure(3,env,globals)))).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.GroupFields,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConstantProcedure(4,env,globals)))).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.GroupFields,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConstantProcedure(5,env,globals)))).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.GroupFields,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConstantProcedure(6,env,globals)))).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.GroupFields,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConstantProcedure(7,env,globals)))).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.GroupFields,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConstantProcedure(8,env,globals)))).forceAllSolutions();

                  // The six closures defined under GroupFields above accept different arguments:
                  // closure 3 any single argument, closure 4 a block with any first element,
                  // closure 5 a block headed by a field declaration, closure 6 by a method
                  // declaration, closure 7 by an interface declaration and closure 8 by a class
                  // declaration. GroupClassBody applies GroupFields to the class body's block, and
                  // the Collect methods apply it again to each remaining tail.
                  env.lookupVariable(SymbolCatalog.WriteDebug).apply(((Sexp)InteropConstants.GroupHeaderFooterLabel).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).forceAllSolutions();

                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (GroupClassBody(env,globals))).forceAllSolutions();

                  // Runs closure 9 over each entry in Fields, which is possible only now that
                  // grouping has filled the segment. For each FieldsDecl entry it executes
                  // SetModifiers on the declaration with public, readonly and static modifiers.
                  // The mapped values are not kept; the step is forced for those calls.
                  env.lookupVariable(SymbolCatalog.MapSegment).apply(((Sexp)(new ConstantProcedure(9,env,globals))).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Fields).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.NewModifiers,env.lookupVariable(SymbolCatalog.Modifiers)))).forceAllSolutions();

                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                      (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                          (HasAccessModifier(env,globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(698,697, this,env, globals)))))
                      ).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(700,699, this,env, globals)))))
                  ).forceAllSolutions();

                  // NewModifiers begins as a copy of Modifiers. HasAccessModifier's TRUE or FALSE
                  // then passes through branch pairs 697/698 and 699/700, which either leave it or
                  // prefix DefaultAccess(). This statement passes NewModifiers and a Segment of
                  // AbstractModifier() to SegmentMinus and stores the result back in NewModifiers.
                  env.setVariable(SymbolCatalog.NewModifiers,env.lookupVariable(SymbolCatalog.SegmentMinus).apply(env.lookupVariable(SymbolCatalog.NewModifiers).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AbstractModifier).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals)).forceAllSolutions();

                  // The same is done with StaticModifier(). The next statement defines Result as a
                  // TempBlockMarker whose elements are, in order: the fields structure (case 704)
                  // or Segment(), the classes mapped by closure 10 or Segment(), AnonymousClasses,
                  // GetHeaderComments(), one InterfaceMarker, GetFooterComments(), and the
                  // nested-interface output (case 724) or Segment(). The InterfaceMarker holds the
                  // renamed name, the Arrow of InterfaceExtends, the flattened Arrow of
                  // NewModifiers and the Interface symbol, the BuildMemberSequence elements, and
                  // the Arrow of GetEmbeddedComments().
                  env.setVariable(SymbolCatalog.NewModifiers,env.lookupVariable(SymbolCatalog.SegmentMinus).apply(env.lookupVariable(SymbolCatalog.NewModifiers).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.StaticModifier).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals)).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.Result,env.lookupVariable(SymbolCatalog.TempBlockMarker).apply(env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Fields).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(702,701, this,env, globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(704,703, this,env, globals))).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Classes).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(706,705, this,env, globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(708,707, this,env, globals))).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.AnonymousClasses).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.GetHeaderComments).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.InterfaceMarker).apply(env.lookupVariable(SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(SymbolCatalog.Name).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.CurrentClassName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, ((Sexp)InteropConstants.ZeroAtom).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)))),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.InterfaceExtends).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.SegmentFlatten).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.NewModifiers).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, ((Sexp)SymbolCatalog.Interface).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, 
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    (BuildMemberSequence(env,globals))).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.GetEmbeddedComments).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))))),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.GetFooterComments).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Interfaces).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(722,721, this,env, globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(724,723, this,env, globals))).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))))))),null,globals)))).forceAllSolutions();

                  // Result is defined before RestoreEnvironment is applied and is read from this
                  // method's env afterwards.
                  env.lookupVariable(SymbolCatalog.RestoreEnvironment).apply(Compound.nil,null,globals).forceAllSolutions();

                   return
                   (env.lookupVariable(SymbolCatalog.Result));

      }
 /// <summary>
 /// Argument matcher for closure 11. It needs one argument, an InterfaceDecl whose first part is a
 /// ModifiersList followed by a name. For (InterfaceDecl (ModifiersList m) IFoo x y), the frame
 /// binds Symbol1 to [m], NestedName to IFoo, Symbol2 to [x y] and Interface to the whole
 /// declaration.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedInterfaceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


      {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;

      if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
                  {return
                        MatchNestedInterface(exp.car,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }}
 /// <summary>
 /// Matches the declaration's shape, then for each frame continuation 20 binds Interface. The whole
 /// expression is captured in the continuation state so that Interface holds exp as given, not its
 /// parts.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedInterface(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out=null;
      @out = MatchNestedInterfaceDecl(exp,cframe,env,globals);



                  return
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (@out)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,20
                  , new object[]{exp,env,globals})))));

    }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedInterface(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Interface is added last, on top of the bindings from the shape match.
cframe = cframe.addBinding(new Binding(SymbolCatalog.Interface
                  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
      return cframe;
      }

 /// <summary>
 /// wfeFunctorCheckExpression yields null unless exp has the InterfaceDecl functor, and that case
 /// gives the empty stream. On success its cdr, the list of parts, goes to
 /// MatchNestedInterfaceParts.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedInterfaceDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.InterfaceDecl)) != null)
                  {return
                        MatchNestedInterfaceParts(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 /// <summary>
 /// Needs at least one part. The first part must satisfy MatchNestedInterfaceModifiers, and for
 /// each frame that gives, continuation 19 matches the remaining parts with
 /// MatchNestedInterfaceName.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedInterfaceParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 if ((exp != Compound.nil))
{
                  return 
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (MatchNestedInterfaceModifiers(exp.car,cframe,env,globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,19
                  , new object[]{exp.cdr,env,globals})))));
}
      return KStream.theEmptyStream;

      }
 /// <summary>
 /// Takes the first remaining part as NestedName and everything after it as Symbol2. An empty
 /// remainder fails, so a declaration with modifiers but no name does not match.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedInterfaceName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
      if ((exp != Compound.nil))
                  {
cframe = cframe.addBinding(new Binding(SymbolCatalog.NestedName
                  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
exp = exp.cdr;}
      else return KStream.theEmptyStream;


      return BindNestedInterfaceRest(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedInterfaceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
// The SegmentAtom covers exp through to the end of the list; (IFoo) leaves Symbol2 as an empty
// segment.
cframe = cframe.addBinding(new Binding(SymbolCatalog.Symbol2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Requires the ModifiersList functor and binds all of its arguments, possibly none, to Symbol1 as
 /// one segment.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedInterfaceModifiers(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ModifiersList)) != null)
                  {return
                        MatchNestedInterfaceModifierList(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedInterfaceModifierList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


      {

                  return
                  BindNestedInterfaceModifiers(exp,exp,cframe,env,globals);

      }}
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedInterfaceModifiers(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Symbol1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Clause body of closure 11. It builds a TempBlockMarker with two elements: a PrintWarning call
 /// for LogNestedInterfacesNotSup, and the Arrow of the Interface binding. The warning's arguments
 /// are IdsInterfaceUpperContextToken, NestedName, IdsInterfaceLowerContextToken and Name. Name is
 /// not bound by the match frame, so it comes from the surrounding environment.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportNestedInterface(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


                  return
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (env.lookupVariable(SymbolCatalog.TempBlockMarker).apply(env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogNestedInterfacesNotSup).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.IdsInterfaceUpperContextToken).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.NestedName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.IdsInterfaceLowerContextToken).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))))),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.Interface).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals)));
}
 /// <summary>
 /// Builds the member elements placed inside the InterfaceMarker. ProcessSegment is applied to
 /// Methods and the result wrapped in SeqMarker. The head of that form is matched back against the
 /// SeqMarker functor, which binds Meth to the processed members.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMemberSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
         exp=env.lookupVariable(SymbolCatalog.SeqMarker).apply(env.lookupVariable(SymbolCatalog.ProcessSegment).apply(env.lookupVariable(SymbolCatalog.Methods).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out=null;

      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;
      // MatchSequence gives the empty stream when the head lacks the SeqMarker functor; otherwise
      // only its first frame is used.
      if ((@out = MatchSequence(exp,cframe,env,globals)) != KStream.theEmptyStream)
      {
                  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@out.getHead());
            // The result is a SeqMarker holding, in order: the fields warning (case 712) or
            // Segment(), chosen by whether Fields is empty; then EventDeclarations, the
            // BuildProperties value and Meth, each spliced in.
            return
                  env.lookupVariable(SymbolCatalog.SeqMarker).apply(env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Fields).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(710,709, this,env, globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(712,711, this,env, globals))).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.EventDeclarations).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, BuildProperties(env,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.Meth).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)))),null,globals);
      }
            else if ((@out = BindSequenceElse(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
// Fallback when the value is not a SeqMarker form. Else is bound to it and Segment(Else) is
// returned, so the value passes through without the fields warning, event declarations or
// properties.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@out.getHead());

                  return
                  env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Else).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals);
            }
                  else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceElse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Else,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
                  return cframe;
}
 /// <summary>
 /// Wraps the BuildProperty call on PropertyDeclarations in optional profiling. The first chain
 /// (713-716) tests IsProfiling, then IsProfilingGetSet, and may call StartBlock. The last chain
 /// (717-720) may call FinishBlock. Both chains are forced, so they run before and after the build.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildProperties(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
                  env.lookupVariable(SymbolCatalog.IsProfiling).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(714,713, this,env, globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(716,715, this,env, globals))).forceAllSolutions();

                  ((Sexp)(env.defineVariable(SymbolCatalog.Result,env.lookupVariable(SymbolCatalog.BuildProperty).apply(env.lookupVariable(SymbolCatalog.PropertyDeclarations).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals)))).forceAllSolutions();

                  env.lookupVariable(SymbolCatalog.IsProfiling).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(718,717, this,env, globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new ifinternalfunction(720,719, this,env, globals))).forceAllSolutions();

                  return
                    env.lookupVariable(SymbolCatalog.Result);
      }
 /// <summary>
 /// Accepts only a form headed by SeqMarker. BindSequenceMethods then binds Meth to all its
 /// arguments as a segment: (SeqMarker a b) gives Meth = [a b], and (SeqMarker) gives an empty
 /// segment.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.SeqMarker)) != null)
                  {return
                        MatchSequenceContent(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


      {

                  return
                  BindSequenceMethods(exp,exp,cframe,env,globals);

      }}
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceMethods(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Meth,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Argument matcher for closure 10: exactly one argument, bound to CSymbol.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


      {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;

      if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
      {
                  cframe = cframe.addBinding(new Binding(SymbolCatalog.CSymbol
                        ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        (exp.car)));

                  return cframe ;

      }
      return KStream.theEmptyStream;

      }}
 /// <summary>
 /// Clause body of closure 10: Arrow applied to the single element CSymbol.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeClassArrow(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


                  return
                  env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.CSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals);
      }
 /// <summary>
 /// Decides whether the head of Modifiers holds an access modifier. The head must be a SegmentAtom,
 /// whose elements ScanModifiers searches for a public, private or protected element; TRUE is
 /// returned if a frame comes back. Otherwise MatchAnyModifiers accepts anything and FALSE is
 /// returned. For example, a segment with a static element and a PublicModifier element gives TRUE,
 /// and one with only static and readonly elements gives FALSE.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasAccessModifier(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
         exp=env.lookupVariable(SymbolCatalog.Modifiers).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out=null;

      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;
      // Only whether a first frame exists matters here; the interleaved alternatives behind it are
      // not read.
      if ((@out = MatchModifierSegment(exp,cframe,env,globals)) != KStream.theEmptyStream)
      {
                  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@out.getHead());

                  
                  return
                  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }

      if ((@out = MatchAnyModifiers(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@out.getHead());

                  return
                  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
                  else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

      }
 /// <summary>
 /// Wildcard pattern: accepts any expression and returns the incoming frame unchanged, so this
 /// match always succeeds.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyModifiers(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
                  return cframe;
      }
 /// <summary>
 /// Fails unless exp is a SegmentAtom; otherwise the list from segmentValue is scanned.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifierSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp is SegmentAtom))
                  {return
                        MatchModifierSegmentValue(((Sexp)(SegmentAtom) exp).segmentValue(),cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifierSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


      {

                  return
                  ScanModifiers(exp,exp,cframe,env,globals);

      }}
 /// <summary>
 /// Looks for an access modifier at any position of a list, producing results for each position
 /// where one matches. Head is bound to isegl, the segment of elements from iseg up to exp, which
 /// grows as the loop advances. At the first matching position, that position's frames are returned
 /// interleaved with a GenericPromise (label 18). The promise resumes the scan one element further
 /// from thecframe, the frame as it was on entry, so later positions are tried only when asked for.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanModifiers(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         thecframe=cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out;
      SegmentAtom
         isegl=new SegmentAtom(iseg,exp);
// The frame holds this same isegl object, so the setEnd calls in the loop change the Head segment
// that a match at a later position will carry.
cframe = cframe.addBinding(new Binding(SymbolCatalog.Head,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)isegl));

       // Worked case for [static, public, readonly]: at static MatchModifierAt fails; exp moves to
       // public and setEnd makes Head = [static]; public matches and continuation 17 binds Rest =
       // [readonly].
       for (;(exp != Compound.nil); exp = exp.cdr, isegl.setEnd(exp))
{
                  if ((@out = MatchModifierAt(exp,cframe,env,globals)) != KStream.theEmptyStream)
                        {
                        return
                              @out.interleave(new GenericPromise((DelayedCallInterface)this,18, new object[]{exp,iseg,thecframe,env,globals}));}

      }

      // Reached only when no position matched. exp is nil here, so MatchModifierAt returns the
      // empty stream.
      return MatchModifierAt(exp,cframe,env,globals);



      }
 /// <summary>
 /// Tries the element at exp as an access modifier. For each frame, continuation 17 binds Rest to
 /// the elements after it; a nil list gives the empty stream.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifierAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 if ((exp != Compound.nil))
{
                  return 
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (MatchAccessModifier(exp.car,cframe,env,globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,17
                  , new object[]{exp.cdr,env,globals})))));
}
                  else
                   return 
                   KStream.theEmptyStream;
                  }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifierRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


                  return
                  BindModifierRest(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindModifierRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Tries the alternatives in order. Public is tried now, and its frames are interleaved with a
 /// promise (label 16) that tries private, which is in turn interleaved with a promise (label 15)
 /// for protected. thecframe keeps the incoming frame for those later tries.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAccessModifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         thecframe=cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out;
      @out = MatchPublicModifier(exp,cframe,env,globals);



                  return
                    @out.interleave(new GenericPromise((DelayedCallInterface)this,16, new object[]{exp,thecframe,env,globals}));}
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProtectedAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  MatchProtectedModifier(exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrivateAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  MatchPrivateModifier(exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProtectedModifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 // An element matches only if its functor is ProtectedModifier and it has no arguments.
 // MatchProtectedModifierArgs rejects any argument, so (ProtectedModifier x) fails.
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ProtectedModifier)) != null)
                  {return
                        MatchProtectedModifierArgs(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProtectedModifierArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


      {

                        // An empty argument list returns the frame unchanged; the modifier adds no
                        // binding.
                        if (exp == Compound.nil)
                {return
                        cframe ;}
      return KStream.theEmptyStream;

      }}
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrivateModifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 // Same rule as for protected, with the PrivateModifier functor.
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.PrivateModifier)) != null)
                  {return
                        MatchPrivateModifierArgs(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrivateModifierArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


      {

                        if (exp == Compound.nil)
                {return
                        cframe ;}
      return KStream.theEmptyStream;

      }}
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPublicModifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 // Same rule again with the PublicModifier functor; public is the first alternative
 // MatchAccessModifier tries.
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.PublicModifier)) != null)
                  {return
                        MatchPublicModifierArgs(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPublicModifierArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


      {

                        if (exp == Compound.nil)
                {return
                        cframe ;}
      return KStream.theEmptyStream;

      }}
 /// <summary>
 /// Argument matcher for closure 9: exactly one argument, one Fields entry, bound to XSymbol.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldModifierArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


      {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;

      if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
      {
                  cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol
                        ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        (exp.car)));

                  return cframe ;

      }
      return KStream.theEmptyStream;

      }}
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FixFieldModifiers(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


                  return
                  ApplyFieldModifiers(env,globals);
      }
 /// <summary>
 /// Clause body of closure 9 for one Fields entry. When the entry's head is a FieldsDecl whose
 /// first part is a ModifiersList, SetModifiers is executed on TheDecl with PublicModifier(),
 /// ReadonlyModifier() and StaticModifier() as its arguments. Any other entry matches
 /// MatchAnyFieldDecl and yields Compound.nil, with no call made.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFieldModifiers(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
         exp=env.lookupVariable(SymbolCatalog.XSymbol).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out=null;

      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;
      // MatchFieldDecl binds TheDecl, SomeModifiers and Decls; only the first frame is adjoined.
      if ((@out = MatchFieldDecl(exp,cframe,env,globals)) != KStream.theEmptyStream)
      {
                  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@out.getHead());

                  
                  return
                  MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.SetModifiers),(Compound)Compound.nil),env.lookupVariable(SymbolCatalog.TheDecl)).apply(env.lookupVariable(SymbolCatalog.PublicModifier).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.ReadonlyModifier).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.StaticModifier).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))),null,globals);
            }

      if ((@out = MatchAnyFieldDecl(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@out.getHead());

                  return
                  Compound.nil;
            }
                  else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyFieldDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
                  return cframe;
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out=null;
      @out = MatchFieldsDeclFunctor(exp,cframe,env,globals);
                  // Continuation 14 binds TheDecl to the whole of exp, which is the object
                  // SetModifiers is later executed on.
                  return
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (@out)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,14
                  , new object[]{exp,env,globals})))));

    }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.TheDecl
                  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
      return cframe;
      }

 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldsDeclFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FieldsDecl)) != null)
                  {return
                        MatchFieldsDeclParts(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 /// <summary>
 /// The first part must be a ModifiersList, whose arguments become SomeModifiers; continuation 13
 /// binds every later part to Decls. For (FieldsDecl (ModifiersList p) d1 d2) this gives
 /// SomeModifiers = [p] and Decls = [d1 d2]. A FieldsDecl with no parts fails.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldsDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp != Compound.nil))
{
                  return 
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (MatchFieldsDeclModifiers(exp.car,cframe,env,globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,13
                  , new object[]{exp.cdr,env,globals})))));
}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldsDeclRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  BindFieldsDeclDecls(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldsDeclDecls(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
// Decls may be an empty segment when the ModifiersList is the only part.
cframe = cframe.addBinding(new Binding(SymbolCatalog.Decls,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldsDeclModifiers(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ModifiersList)) != null)
                  {return
                        MatchFieldsDeclModifierList(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldsDeclModifierList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  BindFieldsDeclModifiers(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldsDeclModifiers(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.SomeModifiers,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Starts the grouping pass. When the head of ClassBody is a BlockMarker form, its arguments are
 /// bound as Content and passed through GroupHeaderFooterComments and WriteDebug. The resulting
 /// elements are wrapped again in a BlockMarker and passed to GroupFields.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GroupClassBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
         exp=env.lookupVariable(SymbolCatalog.ClassBody).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out=null;

      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;
      if ((@out = MatchClassBodyBlock(exp,cframe,env,globals)) != KStream.theEmptyStream)
      {
                  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@out.getHead());

                  return
                  env.lookupVariable(SymbolCatalog.GroupFields).apply(env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.WriteDebug).apply(env.lookupVariable(SymbolCatalog.GroupHeaderFooterComments).apply(env.lookupVariable(SymbolCatalog.Content).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals);
      }
      // A ClassBody of any other shape matches MatchAnyClassBody and gives Compound.nil, with no
      // GroupFields call, so nothing is collected.
      if ((@out = MatchAnyClassBody(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@out.getHead());

                  return
                  Compound.nil;
            }
                  else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyClassBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
                  return cframe;
      }
 /// <summary>
 /// Accepts a BlockMarker form and binds all its arguments to Content as one segment.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassBodyBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.BlockMarker)) != null)
                  {return
                        MatchClassBodyContent(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassBodyContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  BindClassBodyContent(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassBodyContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Content,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Argument matcher for closure 8. It needs one argument, a BlockMarker form whose first element
 /// is a ClassDecl; Head is bound to that element and Tail to the rest. For example, (BlockMarker
 /// (ClassDecl ...) e2 e3) gives Head = the class declaration and Tail = [e2 e3]. An empty block
 /// fails.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
{      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;

      if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
                  {return
                        MatchClassBlock(exp.car,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.BlockMarker)) != null)
                  {return
                        MatchClassBlockContent(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 /// <summary>
 /// The first element is checked by MatchClassHead, and for each frame continuation 11 binds the
 /// remaining elements to Tail.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassBlockContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp != Compound.nil))
{
                  return 
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (MatchClassHead(exp.car,cframe,env,globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,11
                  , new object[]{exp.cdr,env,globals})))));
}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassBlockTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  BindClassBlockTail(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassBlockTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Tail,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Continuation 10 binds Head to the whole ClassDecl element. This is not the Some segment that
 /// MatchClassDecl binds to the element's arguments.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out=null;
      @out = MatchClassDecl(exp,cframe,env,globals);
                  return
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (@out)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,10
                  , new object[]{exp,env,globals})))));

    }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Head
                  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
      return cframe;
      }

 /// <summary>
 /// Needs the ClassDecl functor; any argument list, even an empty one, is accepted and bound to
 /// Some.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ClassDecl)) != null)
                  {return
                        MatchClassDeclContent(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassDeclContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  BindClassDeclSome(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassDeclSome(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Some,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Clause body of closure 8. It appends a Segment of the Head element to Classes with
 /// AppendSegment and stores that back with setVariable. It then applies GroupFields to a
 /// BlockMarker of the Tail elements, so the rest of the block is grouped the same way.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
                  // The update is forced before GroupFields sees the tail, so elements appended
                  // while the tail is grouped come after this one.
                  env.setVariable(SymbolCatalog.Classes,env.lookupVariable(SymbolCatalog.AppendSegment).apply(env.lookupVariable(SymbolCatalog.Classes).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Head).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals)).forceAllSolutions();


                        // With an empty Tail this is GroupFields applied to a BlockMarker with no
                        // elements.
                        return
                        env.lookupVariable(SymbolCatalog.GroupFields).apply(env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.Tail).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals);
      }
 /// <summary>
 /// Argument matcher for closure 7: the same block shape as closure 8, but the first element must
 /// be an InterfaceDecl. Head is that element and Tail the rest.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
{      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;

      if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
                  {return
                        MatchInterfaceBlock(exp.car,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.BlockMarker)) != null)
                  {return
                        MatchInterfaceBlockContent(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 /// <summary>
 /// Continuation 8 handles the tail after MatchInterfaceHead has matched the first element.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceBlockContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp != Compound.nil))
{
                  return 
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (MatchInterfaceHead(exp.car,cframe,env,globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,8
                  , new object[]{exp.cdr,env,globals})))));
}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceBlockTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  BindInterfaceBlockTail(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInterfaceBlockTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Tail,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Continuation 7 binds Head to the whole InterfaceDecl element, which is what CollectInterface
 /// stores.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out=null;
      @out = MatchInterfaceDecl(exp,cframe,env,globals);
                  return
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (@out)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,7
                  , new object[]{exp,env,globals})))));

    }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInterfaceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Head
                  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
      return cframe;
      }

 /// <summary>
 /// Needs the InterfaceDecl functor; its arguments become Some without any check on their shape.
 /// This is looser than MatchNestedInterfaceDecl, which also requires a ModifiersList and a name.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.InterfaceDecl)) != null)
                  {return
                        MatchInterfaceDeclContent(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceDeclContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  BindInterfaceDeclSome(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInterfaceDeclSome(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Some,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Clause body of closure 7. It appends the Head element to Interfaces, the segment that case 724
 /// later maps closure 11 over, and then applies GroupFields to a BlockMarker of the Tail elements.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectInterface(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
                  env.setVariable(SymbolCatalog.Interfaces,env.lookupVariable(SymbolCatalog.AppendSegment).apply(env.lookupVariable(SymbolCatalog.Interfaces).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Head).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals)).forceAllSolutions();


                        return
                        env.lookupVariable(SymbolCatalog.GroupFields).apply(env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.Tail).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals);
      }
 /// <summary>
 /// Argument matcher for closure 6: a block whose first element is a MethodDecl form, bound to
 /// Head, with the remaining elements bound to Tail.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
{      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;

      if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
                  {return
                        MatchMethodBlock(exp.car,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.BlockMarker)) != null)
                  {return
                        MatchMethodBlockContent(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 /// <summary>
 /// Continuation 5 binds the remaining elements to Tail once MatchMethodHead has matched the first.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodBlockContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp != Compound.nil))
{
                  return 
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (MatchMethodHead(exp.car,cframe,env,globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,5
                  , new object[]{exp.cdr,env,globals})))));
}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodBlockTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  BindMethodBlockTail(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMethodBlockTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Tail,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Continuation 4 binds Head to the whole MethodDecl element.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out=null;
      @out = MatchMethodDecl(exp,cframe,env,globals);
                  return
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (@out)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,4
                  , new object[]{exp,env,globals})))));

    }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMethodHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Head
                  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
      return cframe;
      }

 /// <summary>
 /// Needs the MethodDecl functor; its arguments become Some.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.MethodDecl)) != null)
                  {return
                        MatchMethodDeclContent(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodDeclContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  BindMethodDeclSome(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMethodDeclSome(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Some,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Clause body of closure 6. It appends the Head element to Methods, which BuildMemberSequence
 /// later passes to ProcessSegment, then applies GroupFields to the tail block.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectMethod(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
                  env.setVariable(SymbolCatalog.Methods,env.lookupVariable(SymbolCatalog.AppendSegment).apply(env.lookupVariable(SymbolCatalog.Methods).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Head).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals)).forceAllSolutions();


                        return
                        env.lookupVariable(SymbolCatalog.GroupFields).apply(env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.Tail).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals);
      }
 /// <summary>
 /// Argument matcher for closure 5: a block whose first element is a FieldsDecl form. Unlike
 /// closure 9's matcher, this one does not require a ModifiersList as the first part.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
{      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;

      if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
                  {return
                        MatchFieldBlock(exp.car,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.BlockMarker)) != null)
                  {return
                        MatchFieldBlockContent(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 /// <summary>
 /// Continuation 2 binds the remaining elements to Tail after MatchFieldHead succeeds.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldBlockContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp != Compound.nil))
{
                  return 
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (MatchFieldHead(exp.car,cframe,env,globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,2
                  , new object[]{exp.cdr,env,globals})))));
}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldBlockTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  BindFieldBlockTail(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldBlockTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Tail,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Continuation 1 binds Head to the whole FieldsDecl element. That element is what ends up in
 /// Fields and is later matched by closure 9.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out=null;
      @out = MatchFieldsDecl(exp,cframe,env,globals);
                  return
                  ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (@out)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,1
                  , new object[]{exp,env,globals})))));

    }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Head
                  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
      return cframe;
      }

 /// <summary>
 /// Needs the FieldsDecl functor, and binds all its arguments to Some.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldsDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.FieldsDecl)) != null)
                  {return
                        MatchFieldsDeclContent(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldsDeclContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{


                  return
                  BindFieldsDeclSome(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldsDeclSome(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Some,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Clause body of closure 5. It appends the Head element to Fields, which decides in Result
 /// between the fields structure and Segment(), then applies GroupFields to the tail block.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectField(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
                  env.setVariable(SymbolCatalog.Fields,env.lookupVariable(SymbolCatalog.AppendSegment).apply(env.lookupVariable(SymbolCatalog.Fields).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Head).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals)).forceAllSolutions();


                        return
                        env.lookupVariable(SymbolCatalog.GroupFields).apply(env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.Tail).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals);
      }
 /// <summary>
 /// Argument matcher for closure 4: a non-empty BlockMarker form whose first element may have any
 /// shape.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
{      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;

      if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
                  {return
                        MatchMemberBlock(exp.car,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.BlockMarker)) != null)
                  {return
                        MatchMemberBlockContent(((Compound)(Sexp) exp).cdr,cframe,env,globals) ;}
      return KStream.theEmptyStream;

      }
 /// <summary>
 /// No functor check on the first element: it is bound directly to Head and the remainder to Tail.
 /// For (BlockMarker e1), Head = e1 and Tail is an empty segment.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberBlockContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
 if ((exp != Compound.nil))
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Head
                  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
exp = exp.cdr;}
      else return KStream.theEmptyStream;


      return BindMemberBlockTail(exp,exp,cframe,env,globals);
      }
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMemberBlockTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Tail,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SegmentAtom(exp,Compound.nil))));
                  return cframe;
}
 /// <summary>
 /// Clause body of closure 4. It appends the Head element to Methods, the same segment
 /// CollectMethod uses, then applies GroupFields to the tail block.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectMember(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
                  env.setVariable(SymbolCatalog.Methods,env.lookupVariable(SymbolCatalog.AppendSegment).apply(env.lookupVariable(SymbolCatalog.Methods).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Head).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals)).forceAllSolutions();


                        return
                        env.lookupVariable(SymbolCatalog.GroupFields).apply(env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.Tail).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals);
      }
 /// <summary>
 /// Argument matcher for closure 3: any single argument, not only a symbol, is bound to SSymbol.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
{      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;

      if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
      {
                  cframe = cframe.addBinding(new Binding(SymbolCatalog.SSymbol
                        ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        (exp.car)));

                  return cframe ;

      }
      return KStream.theEmptyStream;

      }
 /// <summary>
 /// Clause body of closure 3: gives back the SSymbol argument unchanged.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


                  return
                  env.lookupVariable(SymbolCatalog.SSymbol);
      }
 /// <summary>
 /// Clause body of closure 1, which takes no arguments. Between SetEnvironment and
 /// RestoreEnvironment it applies PreProcessObject to ClassBody and forces that call. The value
 /// returned is RestoreEnvironment's result, not what PreProcessObject produced.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PreProcessBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
                  env.lookupVariable(SymbolCatalog.SetEnvironment).apply(Compound.nil,null,globals).forceAllSolutions();

                  env.lookupVariable(SymbolCatalog.PreProcessObject).apply(env.lookupVariable(SymbolCatalog.ClassBody).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).forceAllSolutions();

                  return
                  env.lookupVariable(SymbolCatalog.RestoreEnvironment).apply(Compound.nil,null,globals);
      }
 /// <summary>
 /// Argument matcher for closure 0: exactly one argument, bound to ElementSymbol.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnonymousClassArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
{      Zenletia.Kablok.Runtime.evaluator.environments.Frame
         cframe=PairFrame.nil;

      if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
      {
                  cframe = cframe.addBinding(new Binding(SymbolCatalog.ElementSymbol
                        ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        (exp.car)));

                  return cframe ;

      }
      return KStream.theEmptyStream;

      }
 /// <summary>
 /// Clause body of closure 0. It stores in AnonymousClasses a Segment of the old elements followed
 /// by the new one. TranslateInterface splices AnonymousClasses into Result ahead of the header
 /// comments.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddAnonymousClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{


                  return
                  env.setVariable(SymbolCatalog.AnonymousClasses,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AnonymousClasses).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.appendFunc, env.lookupVariable(SymbolCatalog.ElementSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals));
      }


/// <summary>
/// Continuation dispatcher for GenericInternalFunction and GenericPromise objects made with this
/// instance. For flatmap continuations, arg is the frame from the previous match step and state
/// holds the values captured when the continuation was created. For the promises (labels 15, 16 and
/// 18), arg is not read and state holds every argument of the retried call.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable @out=null;

      switch(label){
	// Labels 0, 3, 6, 9, 12 and 21 come from apply under CallXOperator, where state holds only
	// globals. Each adjoins the head of arg to the closure's env, stores the result in the static
	// InternalFunction.addjoinresult, and runs the clause body in it.
	case 0 : {
      Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
      @out=CollectMember(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
}; break;
	case 1 : {
      // Labels 1, 4, 7, 10, 14 and 20 bind a whole matched element; state[0] is that element,
      // captured before the functor check.
      @out=BindFieldHead((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 2 : {
      // Labels 2, 5, 8, 11, 13, 17 and 19 continue the match on the rest of a list; state[0] is
      // the cdr captured before the first element was matched.
      @out=MatchFieldBlockTail((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 3 : {
      Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
      @out=CollectField(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
}; break;
	case 4 : {
      @out=BindMethodHead((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 5 : {
      @out=MatchMethodBlockTail((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 6 : {
      Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
      @out=CollectMethod(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
}; break;
	case 7 : {
      @out=BindInterfaceHead((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 8 : {
      @out=MatchInterfaceBlockTail((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 9 : {
      Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
      @out=CollectInterface(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
}; break;
	case 10 : {
      @out=BindClassHead((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 11 : {
      @out=MatchClassBlockTail((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 12 : {
      Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
      @out=CollectClass(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
}; break;
	case 13 : {
      @out=MatchFieldsDeclRest((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 14 : {
      @out=BindFieldDecl((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 15 : {
      @out=MatchProtectedAlternative((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
}; break;
	// Label 16 tries private, and its frames are interleaved with a promise for label 15, which
	// tries protected on the same element and frame.
	case 16 : {
      @out=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                  (MatchPrivateAlternative((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]))).interleave(new GenericPromise((DelayedCallInterface)this,15, new object[]{((Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)
                        state[3])}))));
}; break;
	case 17 : {
      @out=MatchModifierRest((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 18 : {
      // Label 18 resumes ScanModifiers one element past the position that matched. It keeps the
      // start iseg and the frame from before that position's Head binding.
      @out=ScanModifiers((((Compound)state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
}; break;
	case 19 : {
      // Label 19 moves on to the name and remaining parts of a nested interface once its
      // ModifiersList matched.
      @out=MatchNestedInterfaceName((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 20 : {
      @out=BindNestedInterface((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}; break;
	case 21 : {
      Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
      @out=ReportNestedInterface(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
}; break;
}
      return @out;


}
/// <summary>
/// Selects which clause apply runs, from 0 to 11; it is set only by the constructor.
/// TranslateInterface and the ifmethod branches create instances with ids 3 to 11.
/// </summary>
private int closureid=0;

/// <summary>
/// env goes to the base closure and is the environment every clause body of this instance is
/// extended from.
/// </summary>
public  ConstantProcedure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment
   env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
	closureid=cid;
}
 /// <summary>
 /// Runs the clause chosen by closureid; its argument matcher yields a stream of frames or
 /// KStream.theEmptyStream. When exp is CallXOperator, closures 4 to 8 and 11 map the body lazily
 /// over every frame with a GenericInternalFunction. Otherwise, and always for closures 0 to 3, 9
 /// and 10, only the head frame is used and the body runs at once.
 /// </summary>
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
   apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
   args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals
   globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         @out=null,flowable=null;
// fstate supplies globals as state[0] to the continuation labels used below.
object[] fstate = {globals};
// Closure 7: interface-declaration blocks, continued by label 9 under CallXOperator.
if (closureid == 7) {
	flowable=MatchInterfaceBlockArgs(args,env,globals);
	if (flowable != KStream.theEmptyStream) {
		@out = (exp  != SymbolCatalog.CallXOperator ? CollectInterface (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals) :
				flowable. flatmap(new GenericInternalFunction((DelayedCallInterface)this, 9 ,fstate)));
			}
} else
if (closureid == 10) {
	// Closure 10 always runs MakeClassArrow on the first frame, even under CallXOperator.
	flowable=MatchClassArgs(args,env,globals);
	if (flowable != KStream.theEmptyStream) {
		@out = MakeClassArrow (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals);
			}
} else
if (closureid == 9) {
	flowable=MatchFieldModifierArgs(args,env,globals);
	if (flowable != KStream.theEmptyStream) {
		@out = FixFieldModifiers (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals);
			}
} else
if (closureid == 8) {
	// Closure 8: class-declaration blocks, continued by label 12 under CallXOperator.
	flowable=MatchClassBlockArgs(args,env,globals);
	if (flowable != KStream.theEmptyStream) {
		@out = (exp  != SymbolCatalog.CallXOperator ? CollectClass (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals) :
				flowable. flatmap(new GenericInternalFunction((DelayedCallInterface)this, 12 ,fstate)));
			}
} else
if (closureid == 11) {
	// Closure 11: nested interfaces, continued by label 21 under CallXOperator.
	flowable=MatchNestedInterfaceArgs(args,env,globals);
	if (flowable != KStream.theEmptyStream) {
		@out = (exp  != SymbolCatalog.CallXOperator ? ReportNestedInterface (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals) :
				flowable. flatmap(new GenericInternalFunction((DelayedCallInterface)this, 21 ,fstate)));
			}
} else
if (closureid == 6) {
	// Closures 6, 5 and 4 follow the same pattern for method, field and any-element blocks, with
	// labels 6, 3 and 0.
	flowable=MatchMethodBlockArgs(args,env,globals);
	if (flowable != KStream.theEmptyStream) {
		@out = (exp  != SymbolCatalog.CallXOperator ? CollectMethod (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals) :
				flowable. flatmap(new GenericInternalFunction((DelayedCallInterface)this, 6 ,fstate)));
			}
} else
if (closureid == 5) {
	flowable=MatchFieldBlockArgs(args,env,globals);
	if (flowable != KStream.theEmptyStream) {
		@out = (exp  != SymbolCatalog.CallXOperator ? CollectField (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals) :
				flowable. flatmap(new GenericInternalFunction((DelayedCallInterface)this, 3 ,fstate)));
			}
} else
if (closureid == 4) {
	flowable=MatchMemberBlockArgs(args,env,globals);
	if (flowable != KStream.theEmptyStream) {
		@out = (exp  != SymbolCatalog.CallXOperator ? CollectMember (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals) :
				flowable. flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0 ,fstate)));
			}
} else
if (closureid == 3) {
	flowable=MatchSymbolArgs(args,env,globals);
	if (flowable != KStream.theEmptyStream) {
		@out = ReturnSymbol (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals);
			}
} else
if (closureid == 2) {
	flowable=MatchTranslateArgs(args,env,globals);
	if (flowable != KStream.theEmptyStream) {
		@out = (TranslateInterface (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals));
			}
} else
if (closureid == 1) {
	// Closure 1 has no argument matcher. An empty argument list counts as a match with the empty
	// frame PairFrame.nil; any argument gives the empty stream.
	if (args == Compound.nil) {
		flowable=PairFrame.nil;
		@out = PreProcessBody (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals);
			}
	else flowable=KStream.theEmptyStream;
	} else
if (closureid == 0) {
	flowable=MatchAnonymousClassArgs(args,env,globals);
	if (flowable != KStream.theEmptyStream) {
		@out = AddAnonymousClass (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead())),globals);
			}
	}

 // No match. Under CallXOperator the empty stream is returned, so the caller gets no solutions. A
 // SymbolAtom exp is handed back as it is. Any other exp raises UnknownErrorException with its
 // text, or with "Out of the language" when exp is null.
 if (flowable == KStream.theEmptyStream) {

 if (exp == SymbolCatalog.CallXOperator)
return KStream.theEmptyStream;
else if(exp is SymbolAtom)
		return exp;

else throw new UnknownErrorException(exp==null?"Out of the language" : exp.ToString());
 }
      // Also null for a closureid outside 0 to 11, since no branch assigns flowable or @out then.
      return @out;

 }
}
}
