/*
 * Performs a clause-based match over a single argument. apply binds it via mmpat, and z115849 then
 * checks whether its head is a z112777 form with two arguments. A successful match binds both
 * arguments in a frame (first z112773, then m12774) and evaluates m15852. m15852 forces one call
 * for its effect, then returns the result of z112763 applied to a list built from z112773's
 * transformed value and xxxxx.z115853. An unmatched head falls to m15854 and yields Compound.nil.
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
public class com_ms_win32_MCI_SEQ_SET_PARMS_dwPort
	: ClosureAtom
{
	public com_ms_win32_MCI_SEQ_SET_PARMS_dwPort(Environment env)
		: base(env)
	{
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment bodyEnv = null;
		
			// mmpat produces bodyEnv from the captured env plus the m12756 pattern bound to args.
			bodyEnv = MUtils.mmpat (xxxx.m12756, args, env);
			return z115849 (bodyEnv, globals);		
	}
	public Flowable z115849(Environment env, Globals globals)
	{
		// getHead takes the first element of the matched argument value, which is the expression
		// both clauses test.
		Sexp head = env.lookupVariable (xxxx.m12756).getHead();
		Flowable retValue = null;
		Frame frame = PairFrame.nil;
		// z115851 is tried before m15854, and the first non-empty result decides the branch. The
		// matching frame must be adjoined to env before m15852 runs, because m15852 looks up
		// z112773 there.
		if ((retValue = z115851 (head, frame, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)retValue.getHead ());
			return m15852 (env, globals);
		}
		else if ((retValue = m15854 (head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)retValue.getHead ());
			return Compound.nil;
		}
		else return Globals.FALSE;		
	}
	public Flowable m15854(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		// Returning cframe unchanged means this clause accepts anything without adding bindings.
		return cframe;
	}
	public Flowable m15852(Environment env, Globals globals)
	{
		// z112761 is invoked with a list built by consing z115803's value onto Compound.nil.
		// forceAllSolutions makes it run now, and its result is not used.
		env.lookupVariable (xxxx.z112761).apply(((Flowable)env.lookupVariable (xxxx.z115803).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)))
			
			, (Flowable)null, globals).forceAllSolutions();
		// Inner to outer: z112773's value is consed onto nil and passed to z112779, that result is
		// consed before [xxxxx.z115853], and the whole list goes to z112763.
		return env.lookupVariable (xxxx.z112763).apply(((Flowable)env.lookupVariable (xxxx.z112779).apply(((Flowable)env.lookupVariable (xxxx.z112773).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)))
			
			, (Flowable)null, globals).
		cross((InternalFunction)Compound.consFunc, ((Flowable)((Sexp)xxxxx.z115853).cross((InternalFunction)Compound.consFunc, ((Flowable)Compound.nil)))
		)), (Flowable)null, globals);	
	}
	public Flowable z115851(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null from wfeFunctorCheckExpression means the functor did not match, and the clause
		// reports failure with theEmptyStream.
		if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)xxxx.z112777))!= null)
			return m15850 (((Compound)exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	public Flowable m15850(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The two-argument check guards the car/cdr walk below, so exp.car is read only on a list
		// of known length 2.
		if (exp.Length() == 2)
		{
			// Positional binding order: the first argument goes under z112773 and the second,
			// after advancing with cdr, under m12774.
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
