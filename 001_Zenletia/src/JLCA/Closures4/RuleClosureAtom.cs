/*
 * Evaluates labelled branch expressions as lazy solution streams. ifmethod maps an integer label
 * to one branch and returns the Flowable it builds from variables looked up in env. Labels come in
 * adjacent pairs. A branch that must choose between two others flatmaps a condition stream through
 * an ifinternalfunction holding two labels of this same switch, plus this closure, env and
 * globals. Every argument list is built by crossing each value with consFunc onto nil and is
 * passed to apply with null and globals. MatchSingleElement tests a one-element pattern,
 * TranslateExpressionOnly builds an uncast translation, and EvaluateAllSolutions forces a check
 * stream before returning a query stream.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures4 {
	public partial class RuleClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Dispatches on label and returns the branch's stream, with env supplying every named
		/// variable and globals threaded into each apply. Every label from 1893 to 1916 has a case;
		/// any other label matches nothing and yields null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Every case assigns this, so it stays null only when no case matches.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				case 1915:
					// Label 1915 only reads Temp from env; its partner 1916 runs
					// ExecuteSimpleQuery instead.
					result = env.lookupVariable(SymbolNames.Temp);
					break;
				case 1916:
					// This case, 1914, 1910 and 1900 hand the whole branch to a helper method with
					// env and globals passed through unchanged, instead of building an expression
					// inline.
					result = ExecuteSimpleQuery(env, globals);
					break;
				case 1913:
					// Same Temp lookup as case 1915, so a change to how Temp is read belongs in
					// both cases.
					result = env.lookupVariable(SymbolNames.Temp);
					break;
				case 1914:
					// Delegates to RunProgram; 1913 is its paired branch that reads Temp.
					result = RunProgram(env, globals);
					break;
				case 1911:
					// Empty list nil; 1911 and 1912 form the pair around the %cast built below.
					result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					break;
				case 1912:
					// Builds %cast over a two-element argument list. Each x.cross(consFunc, nil)
					// makes the one-element list (x), so Arrow gets (AType) and, separately,
					// (Expression). Consing the first Arrow result onto the list holding the
					// second gives (->AType ->Expression). Case 1906 builds the identical stream,
					// so edits to one must be mirrored in the other.
					result = env.lookupVariable(SymbolNames.PercentCast).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.AType).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Expression).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					break;
				case 1909:
					// Returns the TRUE constant, unlike the paired constants 1911, 1907 and 1905,
					// which return nil.
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				case 1910:
					// Delegates to ExecuteAndUnify with the current env and globals.
					result = ExecuteAndUnify(env, globals);
					break;
				case 1907:
					// Empty list nil, the partner of 1908.
					result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					break;
				case 1908:
					// Calls SegmentIncludes with two arguments. The first is built by sending
					// GetCompleteName through MUtils.theexecuting to the result of GetType applied
					// to (Expression), then applying that to the empty list. The second is Segment
					// applied to a 28-element list of Markers constants, m17738 through z117765,
					// consed in that order. The condition stream is flatmapped through an
					// ifinternalfunction holding labels 1906 (the cast) and 1905 (nil).
					result = env.lookupVariable(SymbolNames.SegmentIncludes).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetCompleteName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.GetType).apply(env.lookupVariable(SymbolNames.Expression).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Segment).apply(Markers.m17738.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117739.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17740.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117741.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17742.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117743.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17744.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117745.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17746.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117747.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17748.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117749.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17750.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117751.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17752.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117753.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17754.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117755.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17756.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117757.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17758.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117759.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17760.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117761.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17762.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117763.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17764.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117765.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))))))))))))))))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1906, 1905, this, env, globals));
					break;
				case 1905:
					// Nil result for the second label that 1908 passes on.
					result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					break;
				case 1906:
					// Same %cast(->AType, ->Expression) stream as case 1912, built here as one of
					// the two labels carried by 1908's flatmap.
					result = env.lookupVariable(SymbolNames.PercentCast).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.AType).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Expression).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					break;
				case 1903:
					// FALSE constant paired with 1904.
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				case 1904:
					// Tests StInherits on two arguments: a type handle and ComMsWfcCoreEnumHandle.
					// GetExpType is sent to RightSide and GetCompleteName to that result, each
					// applied to the empty list, and StGetTypeHandle receives the name as a
					// one-element list. Unlike 1902, the name comes from RightSide's expression
					// type and not from GetLeftSide.
					result = env.lookupVariable(SymbolNames.StInherits).apply(env.lookupVariable(SymbolNames.StGetTypeHandle).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetCompleteName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetExpType, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.RightSide)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ComMsWfcCoreEnumHandle).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					break;
				case 1901:
					// FALSE constant paired with 1902.
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				case 1902:
					// Same StInherits test against ComMsWfcCoreEnumHandle as 1904, but
					// GetCompleteName is sent to RightSide directly. That name, wrapped as a
					// one-element list, goes through GetLeftSide, and the GetLeftSide result then
					// goes to StGetTypeHandle.
					result = env.lookupVariable(SymbolNames.StInherits).apply(env.lookupVariable(SymbolNames.StGetTypeHandle).apply(env.lookupVariable(SymbolNames.GetLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetCompleteName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.RightSide)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ComMsWfcCoreEnumHandle).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					break;
				case 1899:
					// Applies Greater to the list (Dims z117247) and flatmaps the comparison
					// through labels 1898 and 1897. 1898 builds a cast, while 1897 leads on to
					// 1896 or 1895.
					result = env.lookupVariable(SymbolNames.Greater).apply(env.lookupVariable(SymbolNames.Dims).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.z117247.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1898, 1897, this, env, globals));
					break;
				case 1900:
					// Delegates to RunQuery, the other member of the 1899 pair.
					result = RunQuery(env, globals);
					break;
				case 1897:
					// Flatmaps the fixed TRUE stream through labels 1896 and 1895. Because the
					// input never varies, whichever label the function picks for TRUE is picked on
					// every call.
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1896, 1895, this, env, globals));
					break;
				case 1898:
					// Builds %cast over (->TypeExp, ->($call($dot(ClName, m17216)))). DollarDot
					// gets (ClName m17216), its result becomes the one-element argument to
					// DollarCall, and that result becomes the argument to Arrow. The second
					// operand is exactly the stream case 1896 returns on its own, so the two must
					// change together.
					result = env.lookupVariable(SymbolNames.PercentCast).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.TypeExp).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.DollarCall).apply(env.lookupVariable(SymbolNames.DollarDot).apply(env.lookupVariable(SymbolNames.ClName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17216.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					break;
				case 1895:
					// FALSE constant, the other label carried by 1897's flatmap.
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				case 1896:
					// Arrow over $call($dot(ClName, m17216)) with no %cast and no TypeExp; this is
					// the same stream as the second operand of 1898.
					result = env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.DollarCall).apply(env.lookupVariable(SymbolNames.DollarDot).apply(env.lookupVariable(SymbolNames.ClName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Markers.m17216.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					break;
				case 1893:
					// Reads Type, which holds CalcType's value only after case 1894 has stored it
					// in this env.
					result = env.lookupVariable(SymbolNames.Type);
					break;
				case 1894:
					// Calls CalcType with the empty argument list, stores the result under Type in
					// env and returns whatever setVariable returns. The stored value is what 1893
					// later reads.
					result = env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.CalcType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
					break;
			}
			// Null for an unmatched label, otherwise the branch stream.
			return result;
		}
		/// <summary>
		/// Pattern matcher for a one-element list holding the language (Csharp for closure 1, Vb7
		/// for closure 4), plain or typed. It returns either one empty binding frame or no
		/// solutions at all, never several.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom language, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// PairFrame.nil is the frame with no bindings. Returning it as the success result
			// means a match adds no variables.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The reference checks against the Compound.nil singleton require exactly one element.
			// For language symbol L, () fails the first test, (L x) fails because its cdr is not
			// nil, and (L) passes on to the element test.
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Accepts the element if it is the language symbol itself, or if it is a typed
				// expression whose inner expression is it. Anything else yields the empty
				// stream, meaning no match.
				if (!exp.car.equalp(language)) if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				// Reached when the element is the language symbol or a typed expression around it.
				return frame;
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The vb7 trans of $generated-cast (closure 4), which no file defined: force-type, the one
		/// maker of $generated-cast (used by the assignment rule for any language), reached it
		/// under vb7 and stopped. Written from the C# trans beside it, whose casts come out as
		/// %cast or %generated-cast-cs (a C#-only form): the expression translated, with no cast.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateExpressionOnly(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Arrow applied to the one-element list (Expression), the same operand that cases 1906
			// and 1912 pass as the second argument of %cast.
			return env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Expression).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Runs a CheckEwi1173 stream for its effects, then answers with the stream from
		/// EvaluateQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// CheckEwi1173 gets the list (AType Expression). forceAllSolutions is called on its
			// stream and the result is dropped, so the check's solutions neither filter nor feed
			// the returned stream. The forcing completes before EvaluateQuery is called.
			env.lookupVariable(SymbolNames.CheckEwi1173).apply(env.lookupVariable(SymbolNames.AType).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Expression).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Returned unchanged, so callers see only EvaluateQuery's solutions, whatever the
			// check produced.
			return EvaluateQuery(env, globals);
		}
	}
}
