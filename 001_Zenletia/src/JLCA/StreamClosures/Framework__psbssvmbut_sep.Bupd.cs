/*
 * Dispatches numbered evaluation steps for a Kablok runtime closure. ifmethod maps each integer
 * label to one small piece of work: a constant TRUE or FALSE, a FallbackResult lookup, a message
 * sent to TargetObject, a store under a key built from PrefixVariable and NameVariable, or a
 * helper evaluator on this class. The test chains build their branching by flatmapping a result
 * stream through ifinternalfunction objects. Each of those objects carries two labels together
 * with this closure, env and globals, and every label they carry is a case of this same switch.
 * All branches read state only through env and pass globals along; no field of the class is read
 * or written here.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.StreamClosures
{
	public partial class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Returns the Flowable for the branch named by label. Every variable comes from env, and
		/// globals is forwarded to each apply call and helper. Argument lists are built by nested
		/// cross calls with Compound.consFunc that end at Compound.nil, so the order of the nesting
		/// is the positional order the callee receives.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null and is returned only when label matches no case. For example, label 4200
			// lies outside every case listed and yields null instead of raising an error.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethodresult = null;
			switch (label)
			{
				// Labels form groups of four, such as 4191, 4192, 4189 and 4190. Each group pairs
				// constant TRUE and FALSE cases with a message send and a FallbackResult lookup.
				case 4191:  
					return Globals.TRUE; 
				case 4192:  
					// Sends PlainMessage with no arguments to the object bound to TargetObject.
					// theexecuting receives a one-element message compound and the target, and its
					// result is applied to an empty list. Cases 4184, 4176 and 4168 repeat this
					// exact send.
					return MUtils.theexecuting(new Compound(SymbolCatalog.PlainMessage, Compound.nil), env.lookupVariable(SymbolCatalog.TargetObject)).apply(Compound.nil, null, globals); 
				case 4189:  
					return Globals.FALSE; 
				case 4190:  
					// Returns the env binding for FallbackResult unchanged; 4182, 4174, 4166 and
					// 4096 do the same.
					return env.lookupVariable(SymbolCatalog.FallbackResult); 
				case 4187:  
					return Globals.TRUE; 
				case 4188:  
					// Sends ValueMessage with exactly one argument, the EvaluateQuery2 stream
					// consed onto nil. Cases 4180 and 4172 differ only in using EvaluateQuery and
					// ExecuteQueryForm for that argument.
					return MUtils.theexecuting(new Compound(SymbolCatalog.ValueMessage, Compound.nil), env.lookupVariable(SymbolCatalog.TargetObject)).apply(EvaluateQuery2(env, globals).cross(Compound.consFunc, Compound.nil), null, globals); 
				case 4185:  
					return Globals.FALSE; 
				case 4186:  
					return env.lookupVariable(SymbolCatalog.FallbackResult); 
				case 4183:  
					return Globals.TRUE; 
				case 4184:  
					return MUtils.theexecuting(new Compound(SymbolCatalog.PlainMessage, Compound.nil), env.lookupVariable(SymbolCatalog.TargetObject)).apply(Compound.nil, null, globals); 
				case 4181:  
					return Globals.FALSE; 
				case 4182:  
					return env.lookupVariable(SymbolCatalog.FallbackResult); 
				case 4179:  
					return Globals.TRUE; 
				case 4180:  
					return MUtils.theexecuting(new Compound(SymbolCatalog.ValueMessage, Compound.nil), env.lookupVariable(SymbolCatalog.TargetObject)).apply(EvaluateQuery(env, globals).cross(Compound.consFunc, Compound.nil), null, globals); 
				case 4177:  
					return Globals.FALSE; 
				case 4178:  
					return env.lookupVariable(SymbolCatalog.FallbackResult); 
				case 4175:  
					return Globals.TRUE; 
				case 4176:  
					return MUtils.theexecuting(new Compound(SymbolCatalog.PlainMessage, Compound.nil), env.lookupVariable(SymbolCatalog.TargetObject)).apply(Compound.nil, null, globals); 
				case 4173:  
					return Globals.FALSE; 
				case 4174:  
					return env.lookupVariable(SymbolCatalog.FallbackResult); 
				case 4171:  
					return Globals.TRUE; 
				case 4172:  
					return MUtils.theexecuting(new Compound(SymbolCatalog.ValueMessage, Compound.nil), env.lookupVariable(SymbolCatalog.TargetObject)).apply(ExecuteQueryForm(env, globals).cross(Compound.consFunc, Compound.nil), null, globals); 
				case 4169:  
					return Globals.FALSE; 
				case 4170:  
					return env.lookupVariable(SymbolCatalog.FallbackResult); 
				case 4167:  
					return Globals.TRUE; 
				case 4168:  
					return MUtils.theexecuting(new Compound(SymbolCatalog.PlainMessage, Compound.nil), env.lookupVariable(SymbolCatalog.TargetObject)).apply(Compound.nil, null, globals); 
				case 4165:  
					return Globals.FALSE; 
				case 4166:  
					return env.lookupVariable(SymbolCatalog.FallbackResult); 
				case 4163:  
					// Calls StoreFunction with three arguments in order. The first is the key:
					// ConcatFunction applied to PrefixVariable, RuntimeConstants.DotText and
					// NameVariable. The second is KindVariable and the third is ValueVariable.
					// Cases 4143 and 4121 make the same call.
					return env.lookupVariable(SymbolCatalog.StoreFunction).apply(env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.PrefixVariable).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameVariable).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.KindVariable).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ValueVariable).cross(Compound.consFunc, Compound.nil))), null, globals); 
				case 4164:  
					// Uses the same key and kind as 4163, but the stored value is BuildFunction
					// applied to four arguments: ItemTypeVariable, the EvaluateApplication result,
					// TRUE and FALSE, in that order. Reordering the nested cross calls would
					// change what BuildFunction receives in each position.
					return env.lookupVariable(SymbolCatalog.StoreFunction).apply(env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.PrefixVariable).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameVariable).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.KindVariable).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.BuildFunction).apply(env.lookupVariable(SymbolCatalog.ItemTypeVariable).cross(Compound.consFunc, EvaluateApplication(env, globals).cross(Compound.consFunc, (Globals.TRUE).cross(Compound.consFunc, (Globals.FALSE).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals); 
				case 4161:  
					return Globals.FALSE; 
				case 4162:  
					// Starts the first test chain by comparing PrefixVariable with
					// RuntimeConstants.EmptyString. The first ifinternalfunction carries 4156,
					// which returns FALSE, and 4155, which returns TRUE, so the comparison is
					// mapped onto one of those constants. The second carries 4158, which
					// continues, and 4157, which ends with FALSE.
					return env.lookupVariable(SymbolCatalog.EqualsFunction).apply(env.lookupVariable(SymbolCatalog.PrefixVariable).cross(Compound.consFunc, ((Sexp)RuntimeConstants.EmptyString).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4156, 4155, this, env, globals)).flatmap(new ifinternalfunction(4158, 4157, this, env, globals)); 
				case 4159:  
					return Globals.TRUE; 
				case 4160:  
					return Globals.FALSE; 
				case 4157:  
					return Globals.FALSE; 
				case 4158:  
					// In the second link, the ConditionVariable value itself is flatmapped, with
					// no function call. It goes through 4152 and 4151 (FALSE and TRUE) and then
					// through 4154 and 4153 (continue and FALSE).
					return env.lookupVariable(SymbolCatalog.ConditionVariable).flatmap(new ifinternalfunction(4152, 4151, this, env, globals)).flatmap(new ifinternalfunction(4154, 4153, this, env, globals)); 
				case 4155:  
					return Globals.TRUE; 
				case 4156:  
					return Globals.FALSE; 
				case 4153:  
					return Globals.FALSE; 
				case 4154:  
					// In the third link, RegistryObject is sent EntriesMessage with no arguments.
					// ContainsFunction then checks that result against NameVariable, and the
					// answer goes through 4148 and 4147 and then through 4150 and 4149.
					return env.lookupVariable(SymbolCatalog.ContainsFunction).apply(MUtils.theexecuting(new Compound(SymbolCatalog.EntriesMessage, Compound.nil), env.lookupVariable(SymbolCatalog.RegistryObject)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameVariable).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4148, 4147, this, env, globals)).flatmap(new ifinternalfunction(4150, 4149, this, env, globals)); 
				case 4151:  
					return Globals.TRUE; 
				case 4152:  
					return Globals.FALSE; 
				case 4149:  
					return Globals.FALSE; 
				case 4150:  
					// In the last link, the length of ArgumentsVariable is compared with
					// RuntimeConstants.ZeroValue. This result is flatmapped only once, through
					// 4146 and 4145, so no constant inversion happens at this step. 4146 reaches
					// EvaluateBooleanTest and 4145 returns FALSE.
					return env.lookupVariable(SymbolCatalog.EqualsFunction).apply(env.lookupVariable(SymbolCatalog.LengthFunction).apply(env.lookupVariable(SymbolCatalog.ArgumentsVariable).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)RuntimeConstants.ZeroValue).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4146, 4145, this, env, globals)); 
				case 4147:  
					return Globals.TRUE; 
				case 4148:  
					return Globals.FALSE; 
				case 4145:  
					return Globals.FALSE; 
				case 4146:  
					// Ends the 4162 chain by returning the helper's Flowable as it is, with no
					// further mapping to a constant.
					return EvaluateBooleanTest(env, globals); 
				case 4143:  
					// Makes the same store call as 4163, with ValueVariable as the stored value.
					return env.lookupVariable(SymbolCatalog.StoreFunction).apply(env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.PrefixVariable).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameVariable).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.KindVariable).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ValueVariable).cross(Compound.consFunc, Compound.nil))), null, globals); 
				case 4144:  
					// This mirrors 4164, but the built value comes from EvaluateOperatorCall instead
					// of EvaluateApplication.
					return env.lookupVariable(SymbolCatalog.StoreFunction).apply(env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.PrefixVariable).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameVariable).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.KindVariable).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.BuildFunction).apply(env.lookupVariable(SymbolCatalog.ItemTypeVariable).cross(Compound.consFunc, EvaluateOperatorCall(env, globals).cross(Compound.consFunc, (Globals.TRUE).cross(Compound.consFunc, (Globals.FALSE).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals); 
				case 4141:  
					return Globals.FALSE; 
				case 4142:  
					// Repeats the 4162 chain with every label shifted down by 20. For example,
					// 4158 becomes 4138, 4154 becomes 4134, 4150 becomes 4130 and 4146 becomes
					// 4126.
					return env.lookupVariable(SymbolCatalog.EqualsFunction).apply(env.lookupVariable(SymbolCatalog.PrefixVariable).cross(Compound.consFunc, ((Sexp)RuntimeConstants.EmptyString).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4136, 4135, this, env, globals)).flatmap(new ifinternalfunction(4138, 4137, this, env, globals)); 
				case 4139:  
					return Globals.TRUE; 
				case 4140:  
					return Globals.FALSE; 
				case 4137:  
					return Globals.FALSE; 
				case 4138:  
					// Works like 4158: ConditionVariable goes through 4132 and 4131, then through
					// 4134 and 4133.
					return env.lookupVariable(SymbolCatalog.ConditionVariable).flatmap(new ifinternalfunction(4132, 4131, this, env, globals)).flatmap(new ifinternalfunction(4134, 4133, this, env, globals)); 
				case 4135:  
					return Globals.TRUE; 
				case 4136:  
					return Globals.FALSE; 
				case 4133:  
					return Globals.FALSE; 
				case 4134:  
					// Makes the same registry membership test as 4154, continuing through 4128 and
					// 4127 and then through 4130 and 4129.
					return env.lookupVariable(SymbolCatalog.ContainsFunction).apply(MUtils.theexecuting(new Compound(SymbolCatalog.EntriesMessage, Compound.nil), env.lookupVariable(SymbolCatalog.RegistryObject)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameVariable).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4128, 4127, this, env, globals)).flatmap(new ifinternalfunction(4130, 4129, this, env, globals)); 
				case 4131:  
					return Globals.TRUE; 
				case 4132:  
					return Globals.FALSE; 
				case 4129:  
					return Globals.FALSE; 
				case 4130:  
					// Makes the same zero-length test as 4150, and only 4126 goes on to
					// EvaluateAltBoolean.
					return env.lookupVariable(SymbolCatalog.EqualsFunction).apply(env.lookupVariable(SymbolCatalog.LengthFunction).apply(env.lookupVariable(SymbolCatalog.ArgumentsVariable).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)RuntimeConstants.ZeroValue).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4126, 4125, this, env, globals)); 
				case 4127:  
					return Globals.TRUE; 
				case 4128:  
					return Globals.FALSE; 
				case 4125:  
					return Globals.FALSE; 
				case 4126:  
					// This differs from the 4150 chain. The result of EvaluateAltBoolean is passed
					// through one more constant pair, 4123/4124, so this branch yields only TRUE
					// or FALSE, not a stored value.
					return EvaluateAltBoolean(env, globals).flatmap(new ifinternalfunction(4124, 4123, this, env, globals)); 
				case 4123:  
					return Globals.TRUE; 
				case 4124:  
					return Globals.FALSE; 
				case 4121:  
					// Makes the same store call as 4163 and 4143, keyed by the concatenated prefix
					// and name.
					return env.lookupVariable(SymbolCatalog.StoreFunction).apply(env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.PrefixVariable).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameVariable).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.KindVariable).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ValueVariable).cross(Compound.consFunc, Compound.nil))), null, globals); 
				case 4122:  
					// Returns the ExecuteProgram Flowable directly, with no store around it,
					// unlike 4164 and 4144.
					return ExecuteProgram(env, globals); 
				case 4119:  
					return Globals.FALSE; 
				case 4120:  
					// Starts a third chain shaped like 4162, whose continuing links are 4116, 4112
					// and 4108. Only 4108 differs from the other two chains.
					return env.lookupVariable(SymbolCatalog.EqualsFunction).apply(env.lookupVariable(SymbolCatalog.PrefixVariable).cross(Compound.consFunc, ((Sexp)RuntimeConstants.EmptyString).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4114, 4113, this, env, globals)).flatmap(new ifinternalfunction(4116, 4115, this, env, globals)); 
				case 4117:  
					return Globals.TRUE; 
				case 4118:  
					return Globals.FALSE; 
				case 4115:  
					return Globals.FALSE; 
				case 4116:  
					// Gives ConditionVariable the same treatment as in 4158, through 4110 and 4109
					// and then through 4112 and 4111.
					return env.lookupVariable(SymbolCatalog.ConditionVariable).flatmap(new ifinternalfunction(4110, 4109, this, env, globals)).flatmap(new ifinternalfunction(4112, 4111, this, env, globals)); 
				case 4113:  
					return Globals.TRUE; 
				case 4114:  
					return Globals.FALSE; 
				case 4111:  
					return Globals.FALSE; 
				case 4112:  
					// Makes the same EntriesMessage and ContainsFunction test as 4154, continuing
					// through 4106 and 4105 and then through 4108 and 4107.
					return env.lookupVariable(SymbolCatalog.ContainsFunction).apply(MUtils.theexecuting(new Compound(SymbolCatalog.EntriesMessage, Compound.nil), env.lookupVariable(SymbolCatalog.RegistryObject)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameVariable).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4106, 4105, this, env, globals)).flatmap(new ifinternalfunction(4108, 4107, this, env, globals)); 
				case 4109:  
					return Globals.TRUE; 
				case 4110:  
					return Globals.FALSE; 
				case 4107:  
					return Globals.FALSE; 
				case 4108:  
					// Compares the length of ArgumentsVariable with RuntimeConstants.One instead
					// of ZeroValue. 4104 names the case that calls EvaluateGuardedBoolean, and
					// 4103 names the FALSE case.
					return env.lookupVariable(SymbolCatalog.EqualsFunction).apply(env.lookupVariable(SymbolCatalog.LengthFunction).apply(env.lookupVariable(SymbolCatalog.ArgumentsVariable).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)RuntimeConstants.One).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4104, 4103, this, env, globals)); 
				case 4105:  
					return Globals.TRUE; 
				case 4106:  
					return Globals.FALSE; 
				case 4103:  
					return Globals.FALSE; 
				case 4104:  
					// Ends the third chain by returning the EvaluateGuardedBoolean stream without
					// mapping it to a constant.
					return EvaluateGuardedBoolean(env, globals); 
				case 4101:  
					return Globals.FALSE; 
				case 4102:  
					// Compares PrefixVariable with ExpectedPrefixVariable, both read from env. The
					// result continues through a GenericInternalFunction built from this closure,
					// index 8 and an array holding env and then globals, instead of through an
					// ifinternalfunction label pair.
					return env.lookupVariable(SymbolCatalog.EqualsFunction).apply(env.lookupVariable(SymbolCatalog.PrefixVariable).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ExpectedPrefixVariable).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals })); 
				case 4099:  
					return Globals.TRUE; 
				case 4100:  
					return Globals.FALSE; 
				case 4097:  
					return Globals.TRUE; 
				case 4098:  
					// This is the same one-argument ValueMessage send, with the argument from
					// Execute.
					return MUtils.theexecuting(new Compound(SymbolCatalog.ValueMessage, Compound.nil), env.lookupVariable(SymbolCatalog.TargetObject)).apply(Execute(env, globals).cross(Compound.consFunc, Compound.nil), null, globals); 
				case 4095:  
					return Globals.FALSE; 
				case 4096:  
					// Closes the last group of four, 4097 to 4096, which has the same shape as
					// 4191 to 4190.
					return env.lookupVariable(SymbolCatalog.FallbackResult); 
			}
			// Reached only when no case matched, because every case returns directly.
			return ifmethodresult;
		}
	}
}
