CREATE TABLE BrokerMessages
(
    MsgNo serial PRIMARY KEY,
    MsgDateTime timestamp NOT NULL DEFAULT now(),
    MsgText varchar(500) NOT NULL,
    UserId varchar(20),
    GroupId varchar(20)
);
