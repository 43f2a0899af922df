/*
 * Dispatches numbered branches for RuleClosure. ifmethod takes an integer label and returns the
 * Flowable for that branch, evaluated against the given env and globals. Each case does one of
 * these things: returns a constant (Globals.TRUE, Globals.FALSE or Compound.nil), reads a variable
 * from env, writes one with setVariable, delegates to another RuleClosure method, or calls
 * functions fetched from env with argument lists built by cross. A few cases pass
 * ifinternalfunction objects to flatmap; each carries two more labels of this same switch plus
 * this closure, env and globals. Variables such as OriginalTypes, WithoutMap, RefParams,
 * PropLeftSide and TypeName are set by some cases and read by others, so the results depend on
 * which labels ran earlier on the same env.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;
	public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Overrides the ClosureAtom hook. label selects one branch and env supplies the variables
		/// that are read and written. globals is passed through to every apply call and delegated
		/// method. Nothing is cached between calls, so calling twice with the same label evaluates
		/// the branch again against env's current contents.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts as null, so a label that matches no case falls through the switch and yields
			// null rather than a value.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
			// Cases come in adjacent numbered pairs, usually a constant branch beside a computed
			// one. Four pairs are built into ifinternalfunction objects by this method itself:
			// 2260/2259, 2190/2189, 2252/2251 and 2254/2253. Renumbering either member of one of
			// those pairs also means changing the ifinternalfunction construction that names it.
			switch (label)
			{
				
				case 2279: 
					// Returns the current binding of Temp unchanged, so the caller sees whatever
					// an earlier branch stored there. Cases 2277, 2275, 2273 and 2165 read the
					// same variable.
					result_ = env.lookupVariable(SymbolNames.Temp);
					return result_;
				
				case 2280: 
					// Hands the whole branch to EvaluateRepeated on this closure with the same env
					// and globals. The explicit cast makes its result the Flowable this method
					// returns.
					result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateRepeated(env, globals);
					return result_;
				
				case 2277: 
					// Same lookup of Temp as case 2279. It is a separate label so that it pairs
					// with 2278.
					result_ = env.lookupVariable(SymbolNames.Temp);
					return result_;
				
				case 2278: 
					// Delegates to EvaluateRuleBody with the same env and globals, so any
					// variables that method sets are visible to later labels run on this env.
					result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateRuleBody(env, globals);
					return result_;
				
				case 2275: 
					// Reads Temp again. It is the constant-style partner of the EvaluateAssertion
					// branch below.
					result_ = env.lookupVariable(SymbolNames.Temp);
					return result_;
				
				case 2276: 
					// Delegates to EvaluateAssertion. Its counterpart EvaluateForcedAssertion is
					// reached through label 2264.
					result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateAssertion(env, globals);
					return result_;
				
				case 2273: 
					result_ = env.lookupVariable(SymbolNames.Temp);
					return result_;
				
				case 2274: 
					// Returns Result2 as currently bound in env. No case in this method assigns
					// it.
					result_ = env.lookupVariable(SymbolNames.Result2);
					return result_;
				
				case 2271: 
					// Returns Compound.nil, the same value that ends every argument list built in
					// this method.
					result_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return result_;
				
				case 2272: 
					// Delegates to EvaluateDefinition with the same env and globals.
					result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateDefinition(env, globals);
					return result_;
				
				case 2269: 
					// Returns Globals.FALSE without consulting env.
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2270: 
					// Compares two lengths with EqualCheck. SegmentLength is applied once to a
					// one-element list holding OriginalTypes and once to a one-element list
					// holding Params. Each list is made by crossing the value with consFunc onto
					// Compound.nil. The first length is then consed onto a list holding the
					// second, giving EqualCheck a two-element argument list. For example, if
					// SegmentLength yields 2 for OriginalTypes and 3 for Params, EqualCheck
					// receives (2 3). Every apply in this method passes null as its second
					// argument.
					result_ = env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.OriginalTypes).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2267: 
					// Returns Globals.TRUE without consulting env.
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2268: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2265: 
					// Returns the current binding of Param; note it is Param, not the Params list
					// used by most other cases.
					result_ = env.lookupVariable(SymbolNames.Param);
					return result_;
				
				case 2266: 
					// Delegates to EvaluateQuery. ExecuteQueryChain is reached separately, through
					// label 2238.
					result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateQuery(env, globals);
					return result_;
				
				case 2263: 
					// Returns Compound.nil without consulting env.
					result_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return result_;
				
				case 2264: 
					// Delegates to EvaluateForcedAssertion with the same env and globals.
					result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateForcedAssertion(env, globals);
					return result_;
				
				case 2261: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2262: 
					// Applies EqualCheck to SegmentLength of Params and SexpConstants.IntegerOne.
					// The resulting stream is flatmapped through an ifinternalfunction carrying
					// labels 2260 and 2259, this closure, env and globals. Both labels are cases
					// below: 2260 repeats the OriginalTypes-versus-Params length comparison, and
					// 2259 yields FALSE. This branch therefore produces whatever those two cases
					// yield for the EqualCheck result. Because the same env object is passed,
					// those cases see any assignments already made to it.
					result_ = env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.IntegerOne).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2260, 2259, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals));
					
					return result_;
				
				case 2259: 
					// Paired with 2260 through the ifinternalfunction built in case 2262. Its
					// result is the constant FALSE.
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2260: 
					// Paired with 2259 through case 2262. This is the same expression as case
					// 2270: EqualCheck over SegmentLength of OriginalTypes and SegmentLength of
					// Params. The two copies are independent, so editing one leaves the other
					// unchanged.
					result_ = env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.OriginalTypes).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2257: 
					// Returns Compound.nil; partner of the Run branch.
					result_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return result_;
				
				case 2258: 
					// Delegates to Run with the same env and globals.
					result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Run(env, globals);
					return result_;
				
				case 2255: 
					// Calls PercentCall with a two-element argument list. The first element is
					// UseNewName flatmapped through an ifinternalfunction carrying labels 2252 and
					// 2251; those cases return NewNameValue or Arrow applied to MethodRef and
					// WithoutMap. The second element is PercentParam applied to Arrow of Params.
					// That Arrow result is joined onto nil with appendFunc instead of consFunc,
					// then wrapped with consFunc. C# evaluates the inner calls first, so both
					// streams exist before PercentCall is applied.
					result_ = env.lookupVariable(SymbolNames.PercentCall).apply(env.lookupVariable(SymbolNames.UseNewName).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2252, 2251, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.PercentParam).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2256: 
					// Same shape as case 2255, but the flatmap uses labels 2254 and 2253, and
					// PercentParam wraps MapSegment instead of Arrow. MapSegment gets a
					// four-element list in this order: a fresh RuleClosure(16, env, globals),
					// OriginalTypes, Params and RefParams. The new closure is built on this env,
					// so it shares these bindings. MapSegment's result is joined onto nil with
					// appendFunc before the consFunc wrapping, as in 2255.
					result_ = env.lookupVariable(SymbolNames.PercentCall).apply(env.lookupVariable(SymbolNames.UseNewName).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2254, 2253, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.PercentParam).apply(env.lookupVariable(SymbolNames.MapSegment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure(16, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.OriginalTypes).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.RefParams).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2253: 
					// Reached through the ifinternalfunction in case 2256, paired with 2254.
					// Applies Arrow to a list whose head is MethodRef. The tail is built from
					// WithoutMap with appendFunc rather than consFunc.
					result_ = env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.MethodRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.WithoutMap).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2254: 
					// The other half of the 2253/2254 pair from case 2256. Returns the current
					// binding of NewNameValue directly.
					result_ = env.lookupVariable(SymbolNames.NewNameValue);
					return result_;
				
				case 2251: 
					// Reached through case 2255, paired with 2252. The expression is identical to
					// case 2253, but the two are separate copies.
					result_ = env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.MethodRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.WithoutMap).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2252: 
					// Paired with 2251 through case 2255. Returns NewNameValue, like case 2254.
					result_ = env.lookupVariable(SymbolNames.NewNameValue);
					return result_;
				
				case 2249: 
					// Returns Compound.nil; partner of the OriginalTypes assignment.
					result_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return result_;
				
				case 2250: 
					// Stores in OriginalTypes the result of Segment applied to a one-element list.
					// That list holds DollarLong called with no arguments. The case returns
					// whatever setVariable returns, not necessarily the stored segment. Cases
					// 2270, 2260, 2256, 2194 and 2190 read OriginalTypes, so they depend on this
					// assignment when it runs before them.
					result_ = env.setVariable(SymbolNames.OriginalTypes, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.DollarLong).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
					return result_;
				
				case 2247: 
					result_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return result_;
				
				case 2248: 
					// Delegates to EvaluateSegmentMapping with the same env and globals.
					result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateSegmentMapping(env, globals);
					return result_;
				
				case 2245: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2246: 
					// Stores in WithoutMap the result of Segment applied to a one-element list
					// holding WithoutMapArrow called with no arguments. It has the same shape as
					// the OriginalTypes assignment in case 2250. Cases 2253 and 2251 read
					// WithoutMap, and the case returns setVariable's result.
					result_ = env.setVariable(SymbolNames.WithoutMap, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.WithoutMapArrow).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
					return result_;
				
				case 2243: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2244: 
					// Applies EqualCheck to the two-element list (MtLastMapStatus NotMap), both
					// read from env at call time.
					result_ = env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.MtLastMapStatus).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.NotMap).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					return result_;
				
				case 2241: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2242: 
					// Builds a one-element Compound holding the FinishBlock symbol. It passes
					// that, with the current Profiler binding, to MUtils.theexecuting, then
					// applies the returned value to an empty argument list. Case 2176 does the
					// same with StartBlock and one argument.
					result_ = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.FinishBlock, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.Profiler)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2239: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2240: 
					// Returns IsProfilingGetSet as stored. Case 2174 reads the same variable.
					result_ = env.lookupVariable(SymbolNames.IsProfilingGetSet);
					return result_;
				
				case 2237: 
					result_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return result_;
				
				case 2238: 
					// Delegates to ExecuteQueryChain with the same env and globals.
					result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ExecuteQueryChain(env, globals);
					return result_;
				
				case 2235: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2236: 
					// Calls StInheritsCheck with two arguments. The first takes three steps:
					// SegmentFirst of Params, then GetTypeSymbol on that value, then
					// MUtils.theexecuting on a one-element Compound holding GetHandle and the
					// GetTypeSymbol result, applied to no arguments. The second argument is the
					// current value of ComMsWfcCoreEventHandle. Cases 2228 and 2220 repeat this,
					// but with ComMsLangMulticastDelegateHandle as the second argument.
					result_ = env.lookupVariable(SymbolNames.StInheritsCheck).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.GetHandle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.GetTypeSymbol).apply(env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ComMsWfcCoreEventHandle).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2233: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2234: 
					// Applies GreaterOrEqual to the list (Letter1 UpperACode), with
					// SexpConstants.UpperACode as the second operand. The same test appears
					// unchanged in cases 2226, 2218, 2208, 2196 and 2178.
					result_ = env.lookupVariable(SymbolNames.GreaterOrEqual).apply(env.lookupVariable(SymbolNames.Letter1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.UpperACode).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2231: 
					// Returns Compound.nil; partner of the PercentMinusAssign call.
					result_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return result_;
				
				case 2232: 
					// Calls PercentMinusAssign with two arguments. The first is ChangeRefName
					// applied to two values: Arrow of MethodRef, and TempName. The second is Arrow
					// applied to SegmentFirst of Params. Case 2224 builds the same argument lists
					// but calls PercentPlusAssign.
					result_ = env.lookupVariable(SymbolNames.PercentMinusAssign).apply(env.lookupVariable(SymbolNames.ChangeRefName).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.MethodRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.TempName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2229: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2230: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2227: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2228: 
					// Same StInheritsCheck construction as case 2236, except that the value
					// compared against is ComMsLangMulticastDelegateHandle. Case 2220 is an exact
					// copy of this expression.
					result_ = env.lookupVariable(SymbolNames.StInheritsCheck).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.GetHandle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.GetTypeSymbol).apply(env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ComMsLangMulticastDelegateHandle).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2225: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2226: 
					// Same GreaterOrEqual test of Letter1 against UpperACode as case 2234.
					result_ = env.lookupVariable(SymbolNames.GreaterOrEqual).apply(env.lookupVariable(SymbolNames.Letter1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.UpperACode).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2223: 
					result_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return result_;
				
				case 2224: 
					// Mirror of case 2232, with PercentPlusAssign in place of PercentMinusAssign.
					// The argument lists are built the same way: ChangeRefName over Arrow of
					// MethodRef and TempName, then Arrow of the first Params element.
					result_ = env.lookupVariable(SymbolNames.PercentPlusAssign).apply(env.lookupVariable(SymbolNames.ChangeRefName).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.MethodRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.TempName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2221: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2222: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2219: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2220: 
					// Identical to case 2228: StInheritsCheck on the handle derived from the first
					// Params element, against ComMsLangMulticastDelegateHandle.
					result_ = env.lookupVariable(SymbolNames.StInheritsCheck).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.GetHandle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.GetTypeSymbol).apply(env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ComMsLangMulticastDelegateHandle).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2217: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2218: 
					// Same GreaterOrEqual test as case 2234.
					result_ = env.lookupVariable(SymbolNames.GreaterOrEqual).apply(env.lookupVariable(SymbolNames.Letter1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.UpperACode).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2215: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2216: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2213: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2214: 
					// Copies CurrentClassName into PropLeftSide and returns setVariable's result.
					// Cases 2212, 2200 and 2182 compare PropLeftSide through EqualCheck, so their
					// outcome depends on whether an assignment like this one ran first. The same
					// assignment is repeated in cases 2202 and 2184.
					result_ = env.setVariable(SymbolNames.PropLeftSide, env.lookupVariable(SymbolNames.CurrentClassName));
					return result_;
				
				case 2211: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2212: 
					// Applies EqualCheck to the list (PropLeftSide EmptyString), with
					// SexpConstants.EmptyString as the second operand.
					result_ = env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.PropLeftSide).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.EmptyString).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					return result_;
				
				case 2209: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2210: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2207: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2208: 
					// Same GreaterOrEqual test as case 2234.
					result_ = env.lookupVariable(SymbolNames.GreaterOrEqual).apply(env.lookupVariable(SymbolNames.Letter1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.UpperACode).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2205: 
					// Applies ChangeRefName to a two-element list: Arrow applied to MethodRef, and
					// the current TempPropName. Case 2187 is the same expression.
					result_ = env.lookupVariable(SymbolNames.ChangeRefName).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.MethodRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.TempPropName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2206: 
					// Delegates to EvaluateRename with the same env and globals.
					result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateRename(env, globals);
					return result_;
				
				case 2203: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2204: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2201: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2202: 
					// Same assignment of CurrentClassName into PropLeftSide as case 2214.
					result_ = env.setVariable(SymbolNames.PropLeftSide, env.lookupVariable(SymbolNames.CurrentClassName));
					return result_;
				
				case 2199: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2200: 
					// Same EqualCheck of PropLeftSide against SexpConstants.EmptyString as case
					// 2212.
					result_ = env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.PropLeftSide).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.EmptyString).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					return result_;
				
				case 2197: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2198: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2195: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2196: 
					// Same GreaterOrEqual test as case 2234.
					result_ = env.lookupVariable(SymbolNames.GreaterOrEqual).apply(env.lookupVariable(SymbolNames.Letter1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.UpperACode).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2193: 
					result_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return result_;
				
				case 2194: 
					// Calls PercentAssign with the list (NewName value). The value comes from
					// comparing SegmentLength of OriginalTypes with IntegerOne through EqualCheck.
					// That result is flatmapped through an ifinternalfunction carrying labels 2190
					// and 2189. Case 2190 returns ForceType applied to the first elements of
					// OriginalTypes and Params; case 2189 returns Arrow applied to the first
					// element of Params. This branch therefore reads OriginalTypes, which case
					// 2250 sets.
					result_ = env.lookupVariable(SymbolNames.PercentAssign).apply(env.lookupVariable(SymbolNames.NewName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.OriginalTypes).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.IntegerOne).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2190, 2189, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2191: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2192: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2189: 
					// Reached through the ifinternalfunction in case 2194, paired with 2190.
					// Applies Arrow to SegmentFirst of Params.
					result_ = env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2190: 
					// Paired with 2189 through case 2194. Calls ForceType with two arguments:
					// SegmentFirst of OriginalTypes and SegmentFirst of Params, each taken the
					// same way.
					result_ = env.lookupVariable(SymbolNames.ForceType).apply(env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.OriginalTypes).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2187: 
					// Same ChangeRefName expression as case 2205, over Arrow of MethodRef and
					// TempPropName.
					result_ = env.lookupVariable(SymbolNames.ChangeRefName).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.MethodRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.TempPropName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2188: 
					// Delegates to RunRules with the same env and globals.
					result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)RunRules(env, globals);
					return result_;
				
				case 2185: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2186: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2183: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2184: 
					// Third copy of the CurrentClassName-to-PropLeftSide assignment, matching
					// cases 2214 and 2202.
					result_ = env.setVariable(SymbolNames.PropLeftSide, env.lookupVariable(SymbolNames.CurrentClassName));
					return result_;
				
				case 2181: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2182: 
					// Same EqualCheck of PropLeftSide against SexpConstants.EmptyString as case
					// 2212.
					result_ = env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.PropLeftSide).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.EmptyString).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					return result_;
				
				case 2179: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2180: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2177: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2178: 
					// Same GreaterOrEqual test as case 2234.
					result_ = env.lookupVariable(SymbolNames.GreaterOrEqual).apply(env.lookupVariable(SymbolNames.Letter1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.UpperACode).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2175: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2176: 
					// Builds a one-element Compound holding StartBlock and passes it, with the
					// current Profiler, to MUtils.theexecuting. The returned value is applied to a
					// one-element list holding SexpConstants.GetSetInvocationsLabel. Unlike the
					// FinishBlock call in case 2242, this call passes an argument.
					result_ = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.StartBlock, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.Profiler)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpConstants.GetSetInvocationsLabel).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2173: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2174: 
					// Returns IsProfilingGetSet, the same lookup as case 2240.
					result_ = env.lookupVariable(SymbolNames.IsProfilingGetSet);
					return result_;
				
				case 2171: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2172: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2169: 
					// Creates a fresh RuleClosure(6, env, globals) on this env and applies it at
					// once to an empty argument list. The closure is not kept, so a new one is
					// made each time this label runs.
					result_ = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure(6, env, globals)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2170: 
					result_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return result_;
				
				case 2167: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2168: 
					// Calls StIsFromUser with a one-element list. Its element is
					// MUtils.theexecuting on a Compound holding GetHandle and MethodRef, applied
					// to no arguments. Case 2160 builds the same GetHandle call on MethodRef and
					// passes it to StGetRefParams.
					result_ = env.lookupVariable(SymbolNames.StIsFromUser).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.GetHandle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					
					return result_;
				
				case 2165: 
					// Returns Temp as currently bound, as in case 2279.
					result_ = env.lookupVariable(SymbolNames.Temp);
					return result_;
				
				case 2166: 
					result_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return result_;
				
				case 2163: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2164: 
					// Stores in RefParams the result of MapSegment applied to the list (closure
					// Params). The closure is a new RuleClosure(3, env, globals) on this env. Case
					// 2256 reads RefParams as the fourth MapSegment argument. Case 2160 writes the
					// same variable by a different route, so whichever of the two runs last
					// decides its value.
					result_ = env.setVariable(SymbolNames.RefParams, env.lookupVariable(SymbolNames.MapSegment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure(3, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Params).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
					return result_;
				
				case 2161: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2162: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return result_;
				
				case 2159: 
					result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					return result_;
				
				case 2160: 
					// Stores in RefParams the result of StGetRefParams, applied to the GetHandle
					// result for MethodRef computed as in case 2168. Returns setVariable's result.
					result_ = env.setVariable(SymbolNames.RefParams, env.lookupVariable(SymbolNames.StGetRefParams).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.GetHandle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
					return result_;
				
				case 2157: 
					// Returns TypeName as currently bound. Case 2158 is the only case in this
					// switch that assigns it.
					result_ = env.lookupVariable(SymbolNames.TypeName);
					return result_;
				
				case 2158: 
					// Calls CalcType with no arguments and stores the result in TypeName. The case
					// returns setVariable's result rather than reading TypeName back.
					result_ = env.setVariable(SymbolNames.TypeName, env.lookupVariable(SymbolNames.CalcType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
					return result_;
				
				}
			// Reached only when label matches none of the cases, because every case returns.
			// result_ is still null then, so an unknown label yields null instead of throwing.
			return result_;
		}

	}

}
