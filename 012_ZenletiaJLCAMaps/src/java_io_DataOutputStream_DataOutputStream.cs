/*
 * Defines a closure that matches its first argument against the shape (z120477 a b). On a match it
 * evaluates a nested call chain over b. apply binds the argument list under m20458, and z122359
 * tries the clauses in order. Each matcher returns a Frame of bindings or KStream.theEmptyStream.
 * A matched frame is adjoined to the environment so that the body's lookupVariable calls see the
 * bound operands. Expressions of any other shape go to a second clause that yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;

	using IExpression = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Pair = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound; 
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
	public class java_io_DataOutputStream_DataOutputStream : ClosureAtom
	{
		public java_io_DataOutputStream_DataOutputStream(Environment env):base(env) { 
		} 
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {  
			Environment env = null; 
			{
			{ 
			{ 
				// Binds the incoming argument compound to m20458 over the captured this.env.
				// z122359 works in the environment this returns.
				env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,this.env); 
				return this.z122359(env,globals); 
			} 
			} 
			} 
		} 
		public Flowable z122359(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			IExpression expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Flowable value1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// The first clause checks the functor and then destructures the operands, starting
			// from the empty PairFrame.nil.
			if ((value1 = this.z122361(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)value1.getHead());
				// Evaluates z120525(m20526(z120527(), m20528(m20488(b)))), where b is the second
				// operand bound to z120529. Each cross with consFunc assembles one argument
				// compound, so m20526 receives two arguments and each of the other calls receives
				// one.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120525).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120527).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Pair.nil, null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Pair.nil), null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Pair.nil), null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Pair.nil)), null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Pair.nil), null, globals);
			}
			// The second clause accepts any expression and binds nothing. Shapes that z122361
			// rejects therefore yield Compound.nil here.
			if ((value1 = this.m22362(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)value1.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Returned only if the second clause also gives the empty stream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Flowable m22362(IExpression expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return (Flowable) cframe;
		}
		public Flowable z122361(IExpression exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// wfeFunctorCheckExpression gives null when the functor is not z120477. Otherwise its
			// result is cast to a Pair, and the cdr of that Pair holds the operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(IExpression)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477))!=null)
			return m22360(((Pair)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable m22360(Pair exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
		{
		{
			// Exactly two operands are required. For (a b), z120471 is bound to a and z120529 to
			// b, with exp advanced by cdr after each binding. Operand lists such as (a) or (a b c)
			// return the empty stream.
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		}
		}
	} 
} 
