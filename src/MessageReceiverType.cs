/*
 * Kinds of receiver identifier, with Auto as the zero default value.
 */
namespace IxvoLio.Abp.Message;

public enum MessageReceiverType
{
    Auto = 0,
    
    UserId =10,
    
    UserName = 20,
    
    UserGroup = 50,
    
    Email = 110,
    
    PhoneNumber = 120,
}
