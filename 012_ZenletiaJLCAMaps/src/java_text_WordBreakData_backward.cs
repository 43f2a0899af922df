/*
 * Dispatches on the shape of the single argument term passed to this closure. apply binds the
 * argument to z146341, and m50842 then tries three match chains in a fixed order. Each helper
 * returns either a Frame of bindings or KStream.theEmptyStream on failure, and passes the frame
 * down the chain. The first chain that succeeds decides the result: call the closure bound to
 * z146353, call the closure bound to z146371, or return Compound.nil.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
	public class java_text_WordBreakData_backward : ClosureAtom
	{
		public java_text_WordBreakData_backward(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// mmpat extends the environment captured at construction with z146341 bound to the
			// call's arguments, and m50842 reads the term back from that binding.
			newEnv = MUtils.mmpat(xxxx.z146341, args, env);
			return m50842(newEnv, globals);
		}
		public Flowable m50842(Environment env, Globals globals)
		{
			Sexp v_db_text = env.lookupVariable(xxxx.z146341).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// Order matters: a term that matches the z146367 chain never reaches the m46370 chain
			// or the z150849 catch-all.
			if ((res = m50846(v_db_text, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The matched frame holds m46360 and z146361 and is adjoined before z146353 is
				// looked up and called with no arguments.
				env = env.adjoin((Frame)(res.getHead()));
				return env.lookupVariable(xxxx.z146353).apply(Compound.nil, null, globals);
			}
			else
				if ((res = m50848(v_db_text, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(res.getHead()));
				return env.lookupVariable(xxxx.z146371).apply(Compound.nil, null, globals);
			}
			else
				if ((res = z150849(v_db_text, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(res.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z150849(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m50848(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means the term is headed by m46370, and its cdr is the argument
			// list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m46370)) != null)
			{
				return z150847(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z150847(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m50846(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z146367)) != null)
			{
				return z150845(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z150845(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly one argument, meaning a non-nil list whose tail is nil.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return m50844(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m50844(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m46364)) != null)
			{
				return z150843(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z150843(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments and binds them by position: for (m46364 a b), m46360
			// gets a and z146361 gets b. One or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m46360, (Flowable)(exp.car)));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z146361, (Flowable)(exp.car)));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
