/*
 * Implements a closure over a pattern-matched argument. It matches its argument against a form
 * headed by xxxx.z112777 that has exactly two arguments, and falls back to a match-anything clause
 * when that fails. apply feeds the argument into z115839. That method picks a clause, extends the
 * environment with the bindings the clause made, and either evaluates m15842 or returns
 * Compound.nil. m15842 depends on the bindings from m15840, so it can run only after that frame
 * has been adjoined.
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
public class com_ms_win32_MCI_SEQ_SET_PARMS_dwOffset
	: ClosureAtom
{
	public com_ms_win32_MCI_SEQ_SET_PARMS_dwOffset(Environment env)
		: base(env)
	{
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment bodyEnv = null;
		
			// The args are bound to m12756 in a new environment derived from the captured env, and
			// the clause dispatcher then reads that binding.
			bodyEnv = MUtils.mmpat (xxxx.m12756, args, env);
			return z115839 (bodyEnv, globals);		
	}
	public Flowable z115839(Environment env, Globals globals)
	{
		// The dispatcher examines just the first element of the m12756 value.
		Sexp head = env.lookupVariable (xxxx.m12756).getHead();
		Flowable retValue = null;
		Frame frame = PairFrame.nil;
		// On a successful match, the frame returned by the clause becomes the head of retValue and
		// is adjoined to env before the body runs. The next test reaches m15844 only when this
		// clause gives theEmptyStream.
		if ((retValue = z115841 (head, frame, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)retValue.getHead ());
			return m15842 (env, globals);
		}
		else if ((retValue = m15844 (head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)retValue.getHead ());
			return Compound.nil;
		}
		else return Globals.FALSE;		
	}
	public Flowable m15844(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		// The catch-all clause makes no bindings: it hands back the incoming cframe, which is
		// PairFrame.nil.
		return cframe;
	}
	public Flowable m15842(Environment env, Globals globals)
	{
		// The first call is run to completion via forceAllSolutions with its value discarded. Its
		// argument is z115803's value combined with Compound.nil by consFunc.
		env.lookupVariable (xxxx.z112761).apply(((Flowable)env.lookupVariable (xxxx.z115803).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)))
			
			, (Flowable)null, globals).forceAllSolutions();
		// The returned value comes from z112763, whose argument is z112779 applied to the z112773
		// binding, consed before a list that holds xxxxx.z115843.
		return env.lookupVariable (xxxx.z112763).apply(((Flowable)env.lookupVariable (xxxx.z112779).apply(((Flowable)env.lookupVariable (xxxx.z112773).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)))
			
			, (Flowable)null, globals).
		cross((InternalFunction)Compound.consFunc, ((Flowable)((Sexp)xxxxx.z115843).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)))
		)), (Flowable)null, globals);	
	}
	public Flowable z115841(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The functor check replaces exp with the matched compound. Its cdr, the argument list
		// without the functor, goes on to arity checking.
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)xxxx.z112777))!= null)
			return m15840 (((Compound)exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	public Flowable m15840(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly two arguments are required, so any other count makes the clause fail with
		// theEmptyStream.
		if (exp.Length() == 2)
		{
			// The first argument is bound under z112773, which m15842 later reads, and the second
			// under m12774.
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
