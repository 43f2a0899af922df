/*
 * Defines a closure that takes one argument and works like a two-clause pattern match. apply binds
 * the argument list to the m12756 pattern, and z115829 tests its head against the functor
 * xxxx.z112777 with exactly two arguments. If it matches, m15830 binds those arguments into a
 * frame, the frame is adjoined to the environment, and m15832 runs two calls in order: one forced
 * for its effect, then one whose result is returned. If it does not match, the catch-all clause in
 * m15834 yields Compound.nil.
 */
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_MCI_SEQ_SET_PARMS_dwMaster
	: ClosureAtom
{
	public com_ms_win32_MCI_SEQ_SET_PARMS_dwMaster(Environment env)
		: base(env)
	{
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment bodyEnv = null;
		
			// mmpat matches the incoming args against m12756 in the closure's captured env, giving
			// the environment the body clauses read from.
			bodyEnv = MUtils.mmpat (xxxx.m12756, args, env);
			return z115829 (bodyEnv, globals);		
	}
	public Flowable z115829(Environment env, Globals globals)
	{
		// Only the head of the value bound to m12756 is inspected, so any further arguments are
		// ignored here.
		Sexp head = env.lookupVariable (xxxx.m12756).getHead();
		Flowable retValue = null;
		Frame frame = PairFrame.nil;
		// Clauses are tried in order and the first that does not return theEmptyStream wins. The
		// first clause is the functor match, and m15834 below is the fallback; Globals.FALSE is
		// returned only if both fail.
		if ((retValue = z115831 (head, frame, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)retValue.getHead ());
			return m15832 (env, globals);
		}
		else if ((retValue = m15834 (head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)retValue.getHead ());
			return Compound.nil;
		}
		else return Globals.FALSE;		
	}
	public Flowable m15834(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		// The fallback accepts any expression by returning the frame it was given unchanged, which
		// here is PairFrame.nil.
		return cframe;
	}
	public Flowable m15832(Environment env, Globals globals)
	{
		// The value of z115803 is joined with Compound.nil through consFunc to make the argument
		// for z112761. forceAllSolutions runs that call to completion and its result is dropped,
		// so its work is finished before the returned call is built.
		env.lookupVariable (xxxx.z112761).apply(((Flowable)env.lookupVariable (xxxx.z115803).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)))
			
			, (Flowable)null, globals).forceAllSolutions();
		// The argument list for z112763 is the result of applying z112779 to z112773's value (the
		// first matched argument), followed by the constant xxxxx.z115833.
		return env.lookupVariable (xxxx.z112763).apply(((Flowable)env.lookupVariable (xxxx.z112779).apply(((Flowable)env.lookupVariable (xxxx.z112773).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)))
			
			, (Flowable)null, globals).
		cross((InternalFunction)Compound.consFunc, ((Flowable)((Sexp)xxxxx.z115833).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)))
		)), (Flowable)null, globals);	
	}
	public Flowable z115831(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// wfeFunctorCheckExpression gives null when exp is not headed by z112777. Otherwise its
		// cdr is the argument list passed to m15830.
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)xxxx.z112777))!= null)
			return m15830 (((Compound)exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	public Flowable m15830(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Arity is checked first. A one- or three-argument form yields theEmptyStream, which sends
		// z115829 on to the fallback clause.
		if (exp.Length() == 2)
		{
			// Arguments are bound positionally: the first to z112773 and the second to m12774.
			// Each addBinding result is reassigned, and the finished frame is returned as the
			// clause's success value.
			cframe = cframe.addBinding (new Binding (xxxx.z112773, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Binding (xxxx.m12774, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}
}
}
