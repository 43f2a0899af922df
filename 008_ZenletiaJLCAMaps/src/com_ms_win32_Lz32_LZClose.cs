/*
 * Matches the closure's arguments against a fixed pattern, then checks the shape of the bound
 * expression and, on success, runs three side-effecting calls before building and returning a
 * result from the bound pieces. Control runs apply → anyif → any → andI → andof →
 * making_assignment for the first argument, and then the flatmap continuation re-enters through
 * call(label 0) into `and` for the remaining argument. Bindings collect in a Frame that starts at
 * PairFrame.nil and are adjoined to the environment before andes looks them up. When neither
 * branch of anyif matches, the closure yields Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace  Zenletia.JLCA.Maps
{

	public  class com_ms_win32_Lz32_LZClose:ClosureAtom
	{
		/// <summary>
		/// The environment handed to the base class is the `this.env` that apply matches its
		/// arguments against.
		/// </summary>
		public com_ms_win32_Lz32_LZClose(Environment env):base(env)
		{}

		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat returns an environment in which m12756 is bound to the matched arguments, and
			// anyif reads it from there.
			env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return anyif(env, globals);
		}

		public  Flowable anyif(Environment env, Globals globals)
		{
            // The head of the value bound to m12756 is the expression whose shape is tested below.
            Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable tframe;
			Frame cframe = PairFrame.nil;
			// Only the first frame of the match stream is used, even if the stream holds more than
			// one.
			if (!(((tframe = any((Sexp)exp, cframe, env, globals))) == KStream.theEmptyStream))
			{
                env = env.adjoin((Frame)tframe.getHead());
				return andes(env, globals);
			}
			else if (!(((tframe = try_catch((Sexp)exp, cframe, env, globals))) == KStream.theEmptyStream))
			{
                // try_catch hands back its frame unchanged, so this branch adds no bindings and
                // yields Compound.nil.
                env = env.adjoin((Frame)tframe.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public  Flowable try_catch(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// No condition is checked on expr; the incoming frame is returned as the result.
			return cframe;
		}

		public  Flowable andes(Environment env, Globals globals)
		{
			// The three calls run in this order, and forceAllSolutions drives each one to
			// completion before the returned value is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14386).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114387).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z112773 was bound to the first operand in making_assignment.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114401).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Argument lists are built by consing onto Compound.nil; z112885 comes from `and`, and
            // z114437 is used as a constant rather than looked up.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114437).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public  Flowable any(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// On a functor match, exp is the checked compound, and its cdr holds the argument
			// list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return andI(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable andI(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list produces no frames.
			if (!(exp == Compound.nil))
			{
                Flowable e = andof(exp.car, cframe, env, globals);
                // call(label 0) reads these slots by index: rest of list, environment, globals.
                object[] _x = new object[3];
				_x[0] = exp.cdr;
				_x[1] = env;
				_x[2] = globals;
				// Every frame produced by matching the first argument continues into `and` with
				// the remaining arguments.
				return e.flatmap(new GenericInternalFunction(this, 0, _x));
            }
			else
				return KStream.theEmptyStream;
		}
        
    
		public Flowable and(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element must remain; for example, (A B) leaves (B), which binds z112885
			// to B, while (A B C) leaves (B C) and gives the empty stream.
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112885, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public  Flowable andof(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// The first argument must carry the z112777 functor before its operands are bound.
			if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return making_assignment(((Compound)expr).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public  Flowable making_assignment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, operands (X Y) bind z112773 to X and m12774 to Y, and any other length
			// gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
        
		public  override Flowable call(int label, object[] state, Sexp arg)
		{
            Flowable result = null;
			// Only label 0 is handled; any other label returns null.
			switch (label)
			{
			    case  0 : 
				{
					result = and((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				
			}
			return result;
		}
	}
}
