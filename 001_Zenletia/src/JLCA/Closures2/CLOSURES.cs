/*
 * Four closure classes of identical shape, differing only in which Placeholder values their four
 * helper methods use. Each instance carries an id fixed at construction, and apply uses it to pick
 * one helper. When apply gets Compound.nil as its argument list, it extends the inherited env with
 * the head of PairFrame.nil. The chosen helper then resolves EmptyRecord.m1970 in that extended
 * environment and applies the result to a chain built from Placeholder.z12249 and a class-specific
 * Placeholder value. With any other argument list, apply returns a result taken from exp instead,
 * or throws.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures2
{
//================================================================================
/// <summary>
/// Anonymous closure 
/// </summary>
//================================================================================
public class ConsPairClosureD : ClosureAtom
{
	/// <summary>
	/// Each helper nests cross calls with Compound.consFunc, ending in Compound.nil, so z12249
	/// comes first and this class's value second (z12987 here). The env argument is the adjoined
	/// environment from apply, not the captured one. The lookup result is applied with a null exp,
	/// so that callee gets no fallback expression.
	/// </summary>
	public Flowable ApplyFirstConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z12987.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplySecondConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z12991.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplyThirdConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z12995.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplyFourthConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13001.cross(Compound.consFunc,Compound.nil)),null,globals);
	/// <summary>
	/// Selects the helper in apply; only 0 to 3 have a case, so any other id matches nothing and
	/// apply returns null.
	/// </summary>
	private int closureid = 0;
	/// <summary>
	/// The id is stored as given and not range-checked; env goes to the base class, which supplies
	/// the env field used in apply.
	/// </summary>
	public ConsPairClosureD(int cid, Environment env, Globals globals) : base(env){closureid = cid;}
//--------------------------------------------------------------------------------
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		// Stays null unless a nil-argument case calls a helper or the exp fallback below assigns
		// it.
		Flowable retVal = null;
		// Marker that decides whether the exp fallback runs: it is set to PairFrame.nil on the
		// helper path and to KStream.theEmptyStream on the argument path.
		Flowable noVal = null;
		// Example: closureid 2 with args Compound.nil reaches case 2, calls ApplyThirdConsStream,
		// and so uses z12995 as the second value.
		switch(closureid)
		{
		case 3:
			// Only the exact Compound.nil object counts as an empty argument list; any other args
			// value takes the else branch.
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				// The adjoined frame is built from PairFrame.nil's head, so the helper runs in a
				// new environment rather than the bare captured one.
				retVal = ApplyFourthConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				// No helper is called here; this marker routes control to the exp checks after the
				// switch.
				noVal = KStream.theEmptyStream;
				}
			break;
		case 2:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplyThirdConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		case 1:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplySecondConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		case 0:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplyFirstConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		}
		// Runs only after an else branch; a helper result is returned unchanged.
		if (noVal == KStream.theEmptyStream)
		{
			// Example: non-nil args with exp equal to EmptyRecord.m5848 returns
			// KStream.theEmptyStream.
			if (exp == EmptyRecord.m5848)
				retVal = KStream.theEmptyStream;
			else {
				// A SymbolAtom exp is returned as is; anything else throws, with a null exp
				// reported as "Out of the language" instead of calling ToString on null.
				if (exp is SymbolAtom)
					retVal = exp;
				else
					throw new UnknownErrorException((exp==null?"Out of the language":exp.ToString()));
				}
			}
		// This is either the helper result, the exp fallback result, or null for an id outside 0
		// to 3.
		return retVal;
	}
}
// anonymous closure
//================================================================================
/// <summary>
/// Anonymous closure 
/// </summary>
//================================================================================
public class ConsPairClosureC : ClosureAtom
{
	/// <summary>
	/// Same construction as ConsPairClosureD, but ids 0 to 3 pair z12249 with z13005, z13009,
	/// z13013 and z13019 respectively.
	/// </summary>
	public Flowable ApplyFirstConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13005.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplySecondConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13009.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplyThirdConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13013.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplyFourthConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13019.cross(Compound.consFunc,Compound.nil)),null,globals);
	/// <summary>
	/// Only values 0 to 3 reach a helper; others make apply return null.
	/// </summary>
	private int closureid = 0;
	public ConsPairClosureC(int cid, Environment env, Globals globals) : base(env){closureid = cid;}
//--------------------------------------------------------------------------------
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable retVal = null;
		Flowable noVal = null;
		// The cases are listed from 3 down to 0, but order does not matter because each case ends
		// in break.
		switch(closureid)
		{
		case 3:
			// A nil argument list is the only input that triggers the helper call.
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				// Id 3 selects ApplyFourthConsStream, so the second value is z13019.
				retVal = ApplyFourthConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				// A non-nil argument list skips every helper and defers to exp.
				noVal = KStream.theEmptyStream;
				}
			break;
		case 2:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplyThirdConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		case 1:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplySecondConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		case 0:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplyFirstConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		}
		// The exp fallback is shared by all four ids and behaves the same as in the other classes.
		if (noVal == KStream.theEmptyStream)
		{
			if (exp == EmptyRecord.m5848)
				retVal = KStream.theEmptyStream;
			else {
				// Symbols pass through unchanged; a non-symbol, non-marker exp raises
				// UnknownErrorException built from its ToString text.
				if (exp is SymbolAtom)
					retVal = exp;
				else
					throw new UnknownErrorException((exp==null?"Out of the language":exp.ToString()));
				}
			}
		return retVal;
	}
}
// anonymous closure
//================================================================================
/// <summary>
/// Anonymous closure 
/// </summary>
//================================================================================
public class ConsPairClosureB : ClosureAtom
{
	/// <summary>
	/// ConsPairClosureB helpers pair z12249 with z13023, z13027, z13031 or z13037, chosen by ids 0
	/// to 3.
	/// </summary>
	public Flowable ApplyFirstConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13023.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplySecondConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13027.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplyThirdConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13031.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplyFourthConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13037.cross(Compound.consFunc,Compound.nil)),null,globals);
	private int closureid = 0;
	/// <summary>
	/// The globals argument is accepted but not stored; apply receives globals again on every call.
	/// </summary>
	public ConsPairClosureB(int cid, Environment env, Globals globals) : base(env){closureid = cid;}
//--------------------------------------------------------------------------------
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable retVal = null;
		Flowable noVal = null;
		switch(closureid)
		{
		case 3:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				// The helper's value, whatever the callee bound to EmptyRecord.m1970 returns,
				// becomes apply's result directly.
				retVal = ApplyFourthConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				// Here args is anything but Compound.nil, including null, so this path never
				// evaluates the arguments.
				noVal = KStream.theEmptyStream;
				}
			break;
		case 2:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplyThirdConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		case 1:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplySecondConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		case 0:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplyFirstConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		}
		if (noVal == KStream.theEmptyStream)
		{
			// This comparison against EmptyRecord.m5848 comes first, so a marker that is also a
			// SymbolAtom still yields the empty stream.
			if (exp == EmptyRecord.m5848)
				retVal = KStream.theEmptyStream;
			else {
				if (exp is SymbolAtom)
					retVal = exp;
				else
					throw new UnknownErrorException((exp==null?"Out of the language":exp.ToString()));
				}
			}
		// Returns null when closureid is outside 0 to 3, because neither retVal nor noVal is
		// assigned.
		return retVal;
	}
}
// anonymous closure
//================================================================================
/// <summary>
/// Anonymous closure 
/// </summary>
//================================================================================
public class ConsPairClosureA : ClosureAtom
{
	/// <summary>
	/// ConsPairClosureA helpers pair z12249 with z13041, z13045, z13049 or z13055, chosen by ids 0
	/// to 3.
	/// </summary>
	public Flowable ApplyFirstConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13041.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplySecondConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13045.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplyThirdConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13049.cross(Compound.consFunc,Compound.nil)),null,globals);
//--------------------------------------------------------------------------------
	public Flowable ApplyFourthConsStream(Environment env,Globals globals) 
		=>env.lookupVariable(EmptyRecord.m1970).apply(
			Placeholder.z12249.cross(Compound.consFunc,
				Placeholder.z13055.cross(Compound.consFunc,Compound.nil)),null,globals);
	private int closureid = 0;
	/// <summary>
	/// As in the other three classes, the id alone decides the helper, so two instances differ only
	/// by id and captured env.
	/// </summary>
	public ConsPairClosureA(int cid, Environment env, Globals globals) : base(env){closureid = cid;}
//--------------------------------------------------------------------------------
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable retVal = null;
		Flowable noVal = null;
		switch(closureid)
		{
		case 3:
			// Example: id 3 with Compound.nil calls ApplyFourthConsStream, which uses z13055.
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplyFourthConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		case 2:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplyThirdConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		case 1:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				retVal = ApplySecondConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		case 0:
			if (args == Compound.nil)
			{
				noVal = PairFrame.nil;
				// Id 0 selects ApplyFirstConsStream, so the pair is z12249 and z13041.
				retVal = ApplyFirstConsStream(env.adjoin(noVal.getHead()),globals);
			}
			else {
				noVal = KStream.theEmptyStream;
				}
			break;
		}
		// Flowing past the switch without a match leaves noVal null, so this block is skipped too.
		if (noVal == KStream.theEmptyStream)
		{
			if (exp == EmptyRecord.m5848)
				retVal = KStream.theEmptyStream;
			else {
				// Example: non-nil args with a null exp throws UnknownErrorException carrying "Out
				// of the language".
				if (exp is SymbolAtom)
					retVal = exp;
				else
					throw new UnknownErrorException((exp==null?"Out of the language":exp.ToString()));
				}
			}
		return retVal;
	}
}
// anonymous closure
}
