/*
 * Matches the argument list against three clauses in turn and evaluates the first that fits, using
 * only the first solution of each match. apply binds the arguments under m42040 and passes the
 * extended environment to z145305, which tests the head of that binding. The first clause needs a
 * z142061 form whose arguments are a two-argument z142057 form and exactly one more term. Its
 * bindings are gathered through flatmap and call, and z145311 then builds the result from them.
 * The second clause needs a one-argument z142065 form, and the third adds no bindings and yields
 * nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public class java_sql_Date_valueOf : ClosureAtom
	{
		public java_sql_Date_valueOf(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, env);
			return this.z145305(matched, globals);
		}
		public Flowable z145305(Environment env, Globals globals)
		{
			// Only the head of the value bound to m42040 is tested, so any further arguments play
			// no part in choosing a clause.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable posSol = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order, and only the first frame of a non-empty solution stream
			// is adjoined, so any later solutions are ignored.
			if((posSol = this.m45310(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) posSol.getHead());
				return this.z145311(env, globals);
			}
			else if((posSol = this.z145313(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) posSol.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply(Compound.nil, null, globals);
			}
			else if((posSol = this.m45314(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) posSol.getHead());
				return Compound.nil;
			}
			
			// Reached only when all three clauses return the empty stream.
			return Globals.FALSE;
		}
		/// <summary>
		/// Ignores the expression and returns the incoming frame unchanged, so this clause adds no
		/// bindings.
		/// </summary>
		public Flowable m45314(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z145313(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not headed by z142065; otherwise
			// the arguments after the functor go on to m45312.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null)
				return this.m45312(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m45312(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, so an empty list or a list of two or more gives the
			// empty stream. For (a), m42058 is bound to a.
			if(exp != Compound.nil && exp.cdr == (Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42058, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z145311(Environment env, Globals globals)
		{
			// Runs z142185 on the z142053 value and then m42186 with no arguments, in that order
			// and before the return value is built, forcing every solution of each and dropping
			// the results.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142185).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053).cross(Compound.consFunc, Compound.nil),
				null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42186).apply(Compound.nil, null, globals).forceAllSolutions();
			// The result is z142087 applied to a two-item list. The first item is built inside
			// out: m42044 on the constant m132, then m42088 on that result and z145181, then
			// m42088 again on that and z129269. The second item is z142089 applied to z142091
			// applied to the m42058 value. Each cross with Compound.consFunc puts a value in front
			// of a list, so x.cross(consFunc, nil) forms a one-item list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142087).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42088).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42088).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42044).apply(
							((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxxx.m132).cross(Compound.consFunc, Compound.nil),
							null, globals)
						.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxxx.z145181).cross(Compound.consFunc, Compound.nil)),
						null, globals)
					.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxxx.z129269).cross(Compound.consFunc, Compound.nil)),
					null, globals)
				.cross(Compound.consFunc,
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142089).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142091).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42058).cross(Compound.consFunc, Compound.nil),
							null, globals)
						.cross(Compound.consFunc, Compound.nil),
						null, globals)
					.cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}
		public Flowable m45310(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null)
				return this.z145309(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z145309(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != (Compound.nil))
			{
				// The first argument must match m45308. Each frame it yields is later finished by
				// m45306 against the remaining arguments.
				Flowable matches = this.m45308(exp.car, cframe, env, globals);
				java_sql_Date_valueOf target = this;
				int label = 0;
				// The rest of the arguments, env and globals are saved here because call receives
				// only the label, this state and the frame.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// flatmap runs call with label 0 on each frame from m45308, so the z142053 and
				// m42054 bindings carry into m45306.
				return matches.flatmap(new GenericInternalFunction(target, label, state));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m45306(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Uses the same one-argument rule as m45312, applied to the terms after the z142057
			// form, and adds m42058 to the frame that already holds z142053 and m42054.
			if(exp != Compound.nil && exp.cdr == (Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42058, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m45308(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null)
				return this.z145307(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z145307(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments: for (a b), z142053 is bound to a and m42054 to b. Any
			// other length fails with the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// Label 0 is the only case, and any other label returns null.
			switch(label)
			{
				case 0:
					result = this.m45306((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
	}
}
